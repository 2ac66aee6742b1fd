namespace IxbeVik
{
    partial class FormSmartActuatorSetup
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void numericUpDownAnalogOutput_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                Fenlenex.Model1.AnalogOutputSettings ao_settings = theDrive_.Drive.AnalogOutputSettings;
                switch (ao_settings.OutputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.ANALOG_VOLTAGE:
                        ao_settings.OutputVoltage.Value = numericUpDownAnalogOutput.Value;
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.ANALOG_CURRENT:
                        ao_settings.OutputCurrent.Value = numericUpDownAnalogOutput.Value;
                        break;
                }

                ao_settings.SendOutputValue();
                updateAnalogOutputControlsFromModel();
            }
        }

        private void buttonAnalogPositionWriteToFlash_Click_1(object sender, System.EventArgs e)
        {
            writeCurrentSettingsToDriveFlash();
        }

    }
}
