using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;

namespace IxbeVik
{
    /// <summary>
    /// Exports the user's own actuator, stepper and servo catalogs to one file, and imports such a
    /// file: the entries it holds that the user's catalogs lack are added.
    /// </summary>
    public class FormImportExportOtherCatalogs : Form
    {
        public FormImportExportOtherCatalogs()
        {
            Button buttonExport = new Button();
            buttonExport.Text = "Export...";
            buttonExport.SetBounds(12, 12, 100, 23);
            buttonExport.Click += buttonExport_Click;
            Button buttonImport = new Button();
            buttonImport.Text = "Import...";
            buttonImport.SetBounds(118, 12, 100, 23);
            buttonImport.Click += buttonImport_Click;
            Controls.Add(buttonExport);
            Controls.Add(buttonImport);
            ClientSize = new Size(230, 47);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Other Motor and Actuator Catalogs";
        }

        /// <summary>
        /// Raised after an import has added its entries to the catalogs.
        /// </summary>
        public event EventHandler Imported;

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Export writes all three catalogs to one file as one type, the same type that import
            // reads back.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Catalogs (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                OtherMotorActuatorCatalogs catalogs = new OtherMotorActuatorCatalogs
                {
                    ActuatorCatalog = OtherActuatorCatalog.Instance,
                    StepperMotorCatalog = OtherStepperMotorCatalog.Instance,
                    ServoMotorCatalog = OtherServoMotorCatalog.Instance
                };
                // An existing file of that name is overwritten.
                using (StreamWriter writer = new StreamWriter(dialog.FileName))
                {
                    new XmlSerializer(typeof(OtherMotorActuatorCatalogs)).Serialize(writer, catalogs);
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Catalogs (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                OtherMotorActuatorCatalogs imported;
                // Only InvalidOperationException, which XmlSerializer throws for content it cannot
                // read, is reported. An error opening the file is not caught here.
                try
                {
                    using (StreamReader reader = new StreamReader(dialog.FileName))
                    {
                        imported = (OtherMotorActuatorCatalogs)new XmlSerializer(typeof(OtherMotorActuatorCatalogs)).Deserialize(reader);
                    }
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show("The file is not a catalog file.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int added = 0;
                // Only entries the user's catalogs lack come back. Actuators are rebuilt from
                // their fields, while motors are added as they are.
                foreach (OtherActuator actuator in imported.checkActuatorDifferences(OtherActuatorCatalog.Instance))
                {
                    OtherActuatorCatalog.Instance.AddActuator(actuator.ModelName, actuator.Description, actuator.Stroke, actuator.RatioDistance, actuator.RatioRevolutions, actuator.IsRotary);
                    added++;
                }
                foreach (MotorStepper motor in imported.checkStepperDifferences(OtherStepperMotorCatalog.Instance))
                {
                    OtherStepperMotorCatalog.Instance.AddMotor(motor);
                    added++;
                }
                foreach (MotorServo motor in imported.checkServoDifferences(OtherServoMotorCatalog.Instance))
                {
                    OtherServoMotorCatalog.Instance.AddMotor(motor);
                    added++;
                }
                // All three catalogs are saved, even when nothing was added.
                OtherActuatorCatalog.Instance.Serialize();
                OtherStepperMotorCatalog.Instance.Serialize();
                OtherServoMotorCatalog.Instance.Serialize();
                // Raised after saving and even when the count is zero, so listeners always reload.
                Imported?.Invoke(this, EventArgs.Empty);
                // The count covers all three kinds together.
                MessageBox.Show(string.Format("{0} catalog entries added.", added), Text);
            }
        }
    }
}
