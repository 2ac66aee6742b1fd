using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// The drive's analog input and output values in their units (volts or milliamps), read
    /// twice a second while the window is shown.
    /// </summary>
    public class FormMonitorAnalogIO : Form
    {
        private readonly Label labelInput = new Label();
        private readonly Label labelOutput = new Label();
        private readonly Timer timerPoll = new Timer();

        public FormMonitorAnalogIO()
        {
            labelInput.SetBounds(12, 12, 260, 20);
            labelOutput.SetBounds(12, 38, 260, 20);
            Controls.Add(labelInput);
            Controls.Add(labelOutput);
            ClientSize = new Size(284, 68);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            Text = "Analog I/O";
            timerPoll.Interval = 500;
            timerPoll.Tick += (sender, e) => UpdateValues();
            VisibleChanged += (sender, e) => { timerPoll.Enabled = Visible; if (Visible) UpdateValues(); };
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        private void UpdateValues()
        {
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            // Reading InputVoltage/InputCurrent asks the connected drive for ADC.
            IMeasurement input = drive.AnalogInputSettings.InputUnits == ACSCommAPI.AnalogIOUnits.Current
                ? (IMeasurement)drive.AnalogInputSettings.InputCurrent : drive.AnalogInputSettings.InputVoltage;
            labelInput.Text = "Analog input: " + WithUnits(input, input.Value);
            IMeasurement output = drive.AnalogOutputSettings.OutputUnits == ACSCommAPI.AnalogIOUnits.Current
                ? (IMeasurement)drive.AnalogOutputSettings.OutputCurrent : drive.AnalogOutputSettings.OutputVoltage;
            decimal outputValue = output.Value;
            if (ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                ACSCommandResponse response = ACSCommAPI.Instance.AOUT.Get();
                if (response.WasSuccessful())
                {
                    outputValue = response.ResponseValueDecimal();
                }
            }
            labelOutput.Text = "Analog output: " + WithUnits(output, outputValue);
        }

        private static string WithUnits(IMeasurement measurement, decimal value)
        {
            return value.ToString("F" + measurement.DecimalPlaces) + " " + measurement.UnitsAbbreviation();
        }
    }
}
