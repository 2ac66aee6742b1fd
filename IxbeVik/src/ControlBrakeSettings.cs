/*
 * A panel that edits one BrakeSettings object. UpdateSettings binds the object and fills the
 * controls while _updating is set. After that, the check boxes and the mode list write their
 * changes straight into it. The four numeric rows are bound to the settings' measurements through
 * AssignMeasurement, and they write their own edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// The brake settings of the drive: enable, mode, the three delays, the release velocity and
    /// network control. Edits go straight into the BrakeSettings shown.
    /// </summary>
    public class ControlBrakeSettings : UserControl
    {
        private readonly CheckBox checkBoxEnable = new CheckBox();
        private readonly ComboBox comboBoxMode = new ComboBox();
        private readonly ControlNumericConfig controlNumericConfigMaxDelay = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigEnableDelay = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigDisableDelay = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigMaxVelocity = new ControlNumericConfig();
        private readonly CheckBox checkBoxNetworkControl = new CheckBox();
        /// <summary>
        /// Null until UpdateSettings is called; until then edits are shown but written nowhere.
        /// </summary>
        private BrakeSettings _settings;
        /// <summary>
        /// Set while UpdateSettings fills the controls, so their change events do not write the
        /// values being shown back into the settings.
        /// </summary>
        private bool _updating;

        public ControlBrakeSettings()
        {
            checkBoxEnable.Text = "Brake enabled";
            checkBoxNetworkControl.Text = "Network control";
            comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the enum values themselves, so SelectedItem casts straight back to
            // Brake_Mode.
            comboBoxMode.Items.AddRange(new object[] { Brake_Mode.ACTIVE_LOW, Brake_Mode.ACTIVE_HIGH });
            controlNumericConfigMaxDelay.Text = "Maximum delay";
            controlNumericConfigEnableDelay.Text = "Engage delay";
            controlNumericConfigDisableDelay.Text = "Release delay";
            controlNumericConfigMaxVelocity.Text = "Maximum velocity";
            // Two columns: the switches left, the four numbers right.
            Control[] rows = { checkBoxEnable, comboBoxMode, checkBoxNetworkControl, controlNumericConfigMaxDelay,
                               controlNumericConfigEnableDelay, controlNumericConfigDisableDelay, controlNumericConfigMaxVelocity };
            for (int i = 0; i < rows.Length; i++)
            {
                // The first three rows go in the left column at x 3, 27 pixels apart (y 3, 30, 57,
                // each 140 by 24). The four numbers go in the right column at x 150, 21 pixels
                // apart (y 0, 21, 42, 63, each 277 by 21).
                rows[i].SetBounds(i < 3 ? 3 : 150, i < 3 ? 3 + i * 27 : (i - 3) * 21, i < 3 ? 140 : 277, i < 3 ? 24 : 21);
                Controls.Add(rows[i]);
            }
            // Like the two handlers below, this writes only when settings are bound and
            // UpdateSettings is not filling the controls.
            checkBoxEnable.CheckedChanged += (sender, e) => { if (!_updating && _settings != null) _settings.BrakeSubsystemEnable.Value = checkBoxEnable.Checked; };
            checkBoxNetworkControl.CheckedChanged += (sender, e) => { if (!_updating && _settings != null) _settings.BrakeOutputNetworkControl.Value = checkBoxNetworkControl.Checked; };
            // With no item selected, nothing is written.
            comboBoxMode.SelectedIndexChanged += (sender, e) => { if (!_updating && _settings != null && comboBoxMode.SelectedItem != null) _settings.BrakeMode = (Brake_Mode)comboBoxMode.SelectedItem; };
            Size = new Size(427, 85);
        }

        /// <summary>
        /// True once a digital output drives the brake: the brake is then enabled.
        /// </summary>
        public bool BrakeOutput
        {
            get { return checkBoxEnable.Checked; }
            // A change raises CheckedChanged, so once settings are bound this also writes
            // BrakeSubsystemEnable.
            set { checkBoxEnable.Checked = value; }
        }

        /// <summary>
        /// Shows the given settings; later edits change them.
        /// </summary>
        public void UpdateSettings(BrakeSettings settings)
        {
            // settings must not be null; its members are read below.
            _settings = settings;
            // Held true through every assignment below, including the mode, whose change event
            // would otherwise write BrakeMode back.
            _updating = true;
            checkBoxEnable.Checked = settings.BrakeSubsystemEnable.Value;
            checkBoxNetworkControl.Checked = settings.BrakeOutputNetworkControl.Value;
            comboBoxMode.SelectedItem = settings.BrakeMode;
            // One local is reused for all four bindings, because AssignMeasurement takes it by
            // ref.
            IMeasurement measurement = settings.BrakeMaxDelay;
            controlNumericConfigMaxDelay.AssignMeasurement(ref measurement);
            measurement = settings.BrakeEnableResponseDelay;
            controlNumericConfigEnableDelay.AssignMeasurement(ref measurement);
            measurement = settings.BrakeDisableResponseDelay;
            controlNumericConfigDisableDelay.AssignMeasurement(ref measurement);
            measurement = settings.BrakeMaxVelocity;
            controlNumericConfigMaxVelocity.AssignMeasurement(ref measurement);
            // Cleared only at the end; an exception above would leave it set and stop later edits
            // being written.
            _updating = false;
        }
    }
}
