using System;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// FormEthernetConfig for drives with non-volatile Ethernet settings: a third addressing mode
    /// has the drive take its static address from its non-volatile settings (NVMEnabled).
    /// </summary>
    public class FormEthernetConfigNVM : FormEthernetConfig
    {
        private readonly System.Windows.Forms.RadioButton radioButtonNVM = new System.Windows.Forms.RadioButton();

        public FormEthernetConfigNVM()
        {
            radioButtonNVM.Text = "NVM";
            radioButtonNVM.SetBounds(168, 12, 75, 22);
            Controls.Add(radioButtonNVM);
            radioButtonNVM.Checked = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.NVMEnabled.Value;
            Text = "Ethernet Setup (NVM)";
        }

        protected override void PutSettings(EthernetSettings settings)
        {
            base.PutSettings(settings);
            settings.NVMEnabled.Value = radioButtonNVM.Checked;
        }
    }
}
