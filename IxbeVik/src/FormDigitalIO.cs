/*
 * Shows eight input and four output lights, each with a labelled row, all built in code. Each
 * light is set from the bits of the INPUT and OUTPUT values passed by the link's status-changed
 * event. Callers name each row's function with SetConfigurableInput and SetConfigurableOutput. A
 * user close only hides the form, so the same instance, its lights and its event subscription stay
 * alive to be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;
using CustomControls;

namespace IxbeVik
{
    /// <summary>
    /// The drive's digital inputs 1-8 and outputs 1-4: each one's function and its state, which
    /// follows the drive's INPUT and OUTPUT.
    /// </summary>
    public class FormDigitalIO : Form
    {
        /// <summary>
        /// Index i holds input i+1; NewGroup fills these arrays in the constructor.
        /// </summary>
        private readonly UserControlLED[] _inputLEDs = new UserControlLED[8];
        private readonly Label[] _inputLabels = new Label[8];
        private readonly UserControlLED[] _outputLEDs = new UserControlLED[4];
        private readonly Label[] _outputLabels = new Label[4];

        public FormDigitalIO()
        {
            // With 8 rows the inputs box spans y 6 to 222, so the outputs box starts 6 pixels
            // lower, at 228.
            GroupBox groupBoxInputs = NewGroup("Digital Inputs", 8, 6, _inputLEDs, _inputLabels);
            GroupBox groupBoxOutputs = NewGroup("Digital Outputs", 4, groupBoxInputs.Bottom + 6, _outputLEDs, _outputLabels);
            Controls.Add(groupBoxInputs);
            Controls.Add(groupBoxOutputs);
            // The outputs box is 24 + 4*24 = 120 high and ends at 348, giving a client area of 272
            // by 354.
            ClientSize = new Size(groupBoxInputs.Right + 6, groupBoxOutputs.Bottom + 6);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            Text = "Digital I/O";
            ACSCommAPI.Instance.OnACSStatusChanged += OnACSStatusChanged;
            VisibleChanged += (sender, e) => ACSCommAPI.Instance.ForceUpdate_OnACSStatusChanged = true;
            FormClosing += (sender, e) =>
            {
                // Only a user close becomes a hide; any other close reason lets the form close
                // normally.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        private static GroupBox NewGroup(string title, int count, int top, UserControlLED[] leds, Label[] labels)
        {
            GroupBox groupBox = new GroupBox();
            groupBox.Text = title;
            // Rows are 24 pixels apart below a 24-pixel header strip, so the height is 24 +
            // count*24.
            groupBox.SetBounds(6, top, 260, 24 + count * 24);
            for (int i = 0; i < count; i++)
            {
                leds[i] = new UserControlLED();
                leds[i].SetBounds(10, 20 + i * 24, 18, 18);
                labels[i] = new Label();
                labels[i].AutoSize = false;
                labels[i].SetBounds(34, 22 + i * 24, 220, 18);
                // A row shows only its number until a SetConfigurable call names its function.
                labels[i].Text = string.Format("{0}: ", i + 1);
                groupBox.Controls.Add(leds[i]);
                groupBox.Controls.Add(labels[i]);
            }
            return groupBox;
        }

        /// <summary>
        /// Names the function of input number (1-8); a function that cannot be configured is greyed.
        /// </summary>
        public void SetConfigurableInput(int number, string function, bool configurable = true)
        {
            // number is 1-based. A value outside 1-8 indexes outside the array and throws
            // IndexOutOfRangeException.
            SetLabel(_inputLabels[number - 1], number, function, configurable);
        }

        /// <summary>
        /// Names the function of output number (1-4); a function that cannot be configured is greyed.
        /// </summary>
        public void SetConfigurableOutput(int number, string function, bool configurable = true)
        {
            SetLabel(_outputLabels[number - 1], number, function, configurable);
        }

        private static void SetLabel(Label label, int number, string function, bool configurable)
        {
            label.Text = string.Format("{0}: {1}", number, function);
            // Functions that cannot be configured are drawn in the system grey text colour.
            label.ForeColor = configurable ? SystemColors.ControlText : SystemColors.GrayText;
        }

        private void OnACSStatusChanged(ACSCommAPI.STATType status, ACSCommAPI.FAULTType faults,
                                        ACSCommAPI.INPUTType inputs, ACSCommAPI.OUTPUTType outputs,
                                        long rawStatus, long rawFaults)
        {
            // A call that arrives off the UI thread returns without touching the lights.
            if (InvokeRequired)
            {
                return;
            }
            for (int i = 0; i < _inputLEDs.Length; i++)
            {
                // Bit i drives input i+1. For example, inputs = 5 (binary 101) lights inputs 1 and
                // 3 and turns the rest off.
                _inputLEDs[i].UpdateImage(((int)inputs & (1 << i)) != 0);
            }
            for (int i = 0; i < _outputLEDs.Length; i++)
            {
                // Outputs follow the same mapping over bits 0-3.
                _outputLEDs[i].UpdateImage(((int)outputs & (1 << i)) != 0);
            }
        }
    }
}
