using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// Audible fault alarm: while the drive reports a fault, the window names it and beeps every
    /// second until the user silences it; a new fault sounds again.
    /// </summary>
    public class FormFaultAlarm : Form
    {
        private readonly Label labelFault = new Label();
        private readonly CheckBox checkBoxSilence = new CheckBox();
        private readonly Timer timerAlarm = new Timer();
        /// <summary>
        /// These are the fault bits last shown. It starts with none, so the first fault reported
        /// counts as new.
        /// </summary>
        private ACSCommAPI.FAULTType _faults = ACSCommAPI.FAULTType.NoFaults;

        public FormFaultAlarm()
        {
            labelFault.SetBounds(12, 12, 300, 40);
            checkBoxSilence.Text = "Silence";
            checkBoxSilence.SetBounds(12, 58, 100, 22);
            Controls.Add(labelFault);
            Controls.Add(checkBoxSilence);
            ClientSize = new Size(324, 90);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Audible Fault Alarm";
            timerAlarm.Interval = 1000;
            timerAlarm.Tick += (sender, e) => SystemSounds.Exclamation.Play();
            checkBoxSilence.CheckedChanged += (sender, e) => ShowFaults();
            ACSCommAPI.Instance.OnACSStatusChanged += OnACSStatusChanged;
            // The API instance outlives this window, so the handler is taken off on close.
            FormClosed += (sender, e) => { timerAlarm.Stop(); ACSCommAPI.Instance.OnACSStatusChanged -= OnACSStatusChanged; };
            ShowFaults();
            // Set only after the handler is attached and the label is filled.
            ACSCommAPI.Instance.ForceUpdate_OnACSStatusChanged = true;
        }

        private void OnACSStatusChanged(ACSCommAPI.STATType status, ACSCommAPI.FAULTType faults,
                                        ACSCommAPI.INPUTType inputs, ACSCommAPI.OUTPUTType outputs,
                                        long rawStatus, long rawFaults)
        {
            // Calls from another thread are dropped, not passed to the UI thread.
            if (InvokeRequired)
            {
                return;
            }
            // Only a bit not set before clears Silence. Faults A then A|B sounds again for B,
            // while a fault clearing does not.
            if ((faults & ~_faults) != 0)
            {
                checkBoxSilence.Checked = false;
            }
            _faults = faults;
            ShowFaults();
        }

        private void ShowFaults()
        {
            labelFault.Text = _faults == ACSCommAPI.FAULTType.NoFaults ? "No faults." : "Fault: " + _faults;
            labelFault.ForeColor = _faults == ACSCommAPI.FAULTType.NoFaults ? SystemColors.ControlText : Color.Red;
            // The alarm sounds while a fault stands and the user has not silenced it.
            timerAlarm.Enabled = _faults != ACSCommAPI.FAULTType.NoFaults && !checkBoxSilence.Checked;
        }
    }
}
