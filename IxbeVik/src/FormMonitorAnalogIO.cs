using System;
using System.Windows.Forms;

using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormMonitorAnalogIO : Form
    {
        private readonly Timer timerPoll = new Timer();

        public FormMonitorAnalogIO()
        {
            InitializeComponent();
            // While shown, the drive's analog input is read twice a second.
            timerPoll.Interval = 500;
            timerPoll.Tick += (sender, e) => UpdateInput();
            VisibleChanged += (sender, e) => { timerPoll.Enabled = Visible; if (Visible) UpdateValues(); };
        }

        private static IMeasurement Input()
        {
            AnalogInputSettings settings = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            // Reading InputVoltage/InputCurrent asks the connected drive for ADC.
            return settings.InputUnits == ACSCommAPI.AnalogIOUnits.Current ? (IMeasurement)settings.InputCurrent : settings.InputVoltage;
        }

        private static IMeasurement Output()
        {
            AnalogOutputSettings settings = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            return settings.OutputUnits == ACSCommAPI.AnalogIOUnits.Current ? (IMeasurement)settings.OutputCurrent : settings.OutputVoltage;
        }

        private void UpdateInput()
        {
            IMeasurement input = Input();
            textBoxAnalogInput1.Text = input.Value.ToString("F" + input.DecimalPlaces);
            labelUnitsAnalogInput1.Text = input.UnitsAbbreviation();
        }

        /// <summary>
        /// The input, and the output as the drive holds it (AOUT), in the units of the analog settings.
        /// </summary>
        private void UpdateValues()
        {
            UpdateInput();
            labelUnitsAnalogOutput1.Text = Output().UnitsAbbreviation();
            if (ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                ACSCommandResponse response = ACSCommAPI.Instance.AOUT.Get();
                if (response.WasSuccessful())
                {
                    numericUpDownAnalogOutput1.Value = Math.Max(numericUpDownAnalogOutput1.Minimum, Math.Min(response.ResponseValueDecimal(), numericUpDownAnalogOutput1.Maximum));
                }
            }
            // The slider starts out of step with the number, which raises ValueChanged only on a change.
            trackBarAnalogOutput1.Value = (int)Math.Round(new decimal(100) * numericUpDownAnalogOutput1.Value / numericUpDownAnalogOutput1.Maximum);
        }

        private void numericUpDownAnalogOutput1_ValueChanged(object sender, EventArgs e)
        {
            // Slider holds percent of Maximum, so 2.5 of 10 V gives 25; setting Value here raises
            // no Scroll, so no loop.
            trackBarAnalogOutput1.Value = (int)Math.Round(new decimal(100) * numericUpDownAnalogOutput1.Value / numericUpDownAnalogOutput1.Maximum);
            // The value set here goes to the drive as AOUT.
            Output().Value = numericUpDownAnalogOutput1.Value;
            DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.SendOutputValue();
        }

        private void trackBarAnalogOutput1_Scroll(object sender, EventArgs e)
        {
            numericUpDownAnalogOutput1.Value = trackBarAnalogOutput1.Value / 100.0m * numericUpDownAnalogOutput1.Maximum;
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form undisposed so it can be shown again; only a user's close
            // is cancelled, so the program can still exit.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
    }
}
