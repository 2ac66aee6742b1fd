/*
 * Builds a tool window entirely in code: three LEDs with captions, an actual-position line, six
 * numeric parameter boxes bound to the motion manager's measurements, and eight buttons in two
 * rows of four. Every button handler reads the _motionManager field when it is clicked, so after
 * RebindEventHandlers swaps in another manager the same buttons act on it. Status and position
 * events from the manager both lead to updateStatus, which marshals to the UI thread and redraws
 * the LEDs, the position text and which buttons are enabled. A user's close only hides the window,
 * so it keeps its controls and bindings and can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CustomControls;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// Tools > Motion Manager: enable or disable the drive, home it, move it to a position with
    /// the given profile, jog it and stop it, with its position and state shown as they change.
    /// </summary>
    public class FormMotionManager : Form
    {
        private readonly UserControlLED userControlLEDEnabled = new UserControlLED();
        private readonly UserControlLED userControlLEDHomed = new UserControlLED();
        private readonly UserControlLED userControlLEDInPosition = new UserControlLED();
        private readonly Label labelActualPosition = new Label();
        private readonly ControlNumericConfig controlNumericConfigPosition = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigVelocity = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigAcceleration = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigDeceleration = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigForce = new ControlNumericConfig();
        private readonly ControlNumericConfig controlNumericConfigJogDelta = new ControlNumericConfig();
        /// <summary>
        /// Set by RebindEventHandlers, which the constructor calls; the button lambdas only read it
        /// on click, which cannot happen before then.
        /// </summary>
        private MotionManager _motionManager;
        /// <summary>
        /// Enable ... Jog +, then Teach and Stop.
        /// </summary>
        private readonly Button[] _buttons = new Button[8];

        public FormMotionManager()
        {
            Label[] statusLabels = { new Label { Text = "Enabled" }, new Label { Text = "Homed" }, new Label { Text = "In position" } };
            // In the same order as statusLabels, so each LED sits left of its caption; for
            // example, i = 2 places the LED at x = 212 and "In position" at x = 234.
            UserControlLED[] leds = { userControlLEDEnabled, userControlLEDHomed, userControlLEDInPosition };
            for (int i = 0; i < leds.Length; i++)
            {
                leds[i].SetBounds(12 + i * 100, 12, 18, 18);
                statusLabels[i].SetBounds(34 + i * 100, 14, 70, 18);
                Controls.Add(leds[i]);
                Controls.Add(statusLabels[i]);
            }
            labelActualPosition.SetBounds(12, 38, 300, 18);
            Controls.Add(labelActualPosition);
            controlNumericConfigPosition.Text = "Position";
            controlNumericConfigVelocity.Text = "Velocity";
            controlNumericConfigAcceleration.Text = "Acceleration";
            controlNumericConfigDeceleration.Text = "Deceleration";
            controlNumericConfigForce.Text = "Force";
            controlNumericConfigJogDelta.Text = "Jog distance";
            ControlNumericConfig[] parameters = { controlNumericConfigPosition, controlNumericConfigVelocity, controlNumericConfigAcceleration,
                                                  controlNumericConfigDeceleration, controlNumericConfigForce, controlNumericConfigJogDelta };
            // Rows are 28 pixels apart from y = 64, so the sixth box (Jog distance) starts at y =
            // 204, above the buttons at y = 240.
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i].SetBounds(12, 64 + i * 28, 300, 24);
                Controls.Add(parameters[i]);
            }
            string[] buttonTexts = { "Enable", "Disable", "Home", "Move", "Jog -", "Jog +", "Teach", "Stop" };
            // Each handler pairs with the text at the same index in buttonTexts, and updateStatus
            // depends on that order: indices 0 to 5 are the manual controls, 6 is Teach and 7 is
            // Stop.
            EventHandler[] handlers = { (s, e) => _motionManager.EnableDrive(), (s, e) => _motionManager.DisableDrive(),
                                        (s, e) => _motionManager.Home(), (s, e) => Move(_motionManager.RequestedPosition.Value),
                                        (s, e) => Jog(-1), (s, e) => Jog(1), (s, e) => _motionManager.Teach(), (s, e) => _motionManager.Stop() };
            for (int i = 0; i < buttonTexts.Length; i++)
            {
                Button button = new Button();
                button.Text = buttonTexts[i];
                // i % 4 picks the column and i / 4 picks the row; for example, Teach (i = 6) lands
                // at x = 164, y = 268.
                button.SetBounds(12 + (i % 4) * 76, 240 + (i / 4) * 28, 72, 24);
                button.Click += handlers[i];
                Controls.Add(button);
                _buttons[i] = button;
            }
            ClientSize = new Size(324, 304);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Motion Manager";
            // Must come after every control is built, because it ends in updateStatus, which
            // writes to the LEDs and indexes _buttons.
            RebindEventHandlers();
            FormClosing += (sender, e) =>
            {
                // Other close reasons, such as the application exiting, are not cancelled, so the
                // form can still close and be disposed.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>
        /// Follows the motion manager of the current assembly (a new one after a reconnect or a
        /// loaded file).
        /// </summary>
        public void RebindEventHandlers()
        {
            // Null only on the first call; detaching the previous manager stops its events from
            // updating this form.
            if (_motionManager != null)
            {
                _motionManager.OnMotionManagerStatusChanged -= updateStatus;
                _motionManager.OnMotionManagerPositionChanged -= updateStatus;
            }
            // If this is null, the += on the next line throws a NullReferenceException.
            _motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
            _motionManager.OnMotionManagerStatusChanged += updateStatus;
            _motionManager.OnMotionManagerPositionChanged += updateStatus;
            // Points each parameter box at the new manager's measurements, so edits go to the
            // right model.
            motionManagerParametersInitializeFromModel();
        }

        /// <summary>
        /// Shows the motion parameters of the model (after units or limits changed).
        /// </summary>
        public void motionManagerParametersInitializeFromModel()
        {
            Assign(controlNumericConfigPosition, _motionManager.RequestedPosition);
            Assign(controlNumericConfigVelocity, _motionManager.RequestedVelocity);
            Assign(controlNumericConfigAcceleration, _motionManager.Acceleration);
            Assign(controlNumericConfigDeceleration, _motionManager.Deceleration);
            Assign(controlNumericConfigForce, _motionManager.ForcePercent);
            Assign(controlNumericConfigJogDelta, _motionManager.IncrementalMoveDelta);
            updateStatus();
        }

        private static void Assign(ControlNumericConfig control, IMeasurement measurement)
        {
            // The ref refers to this method's own parameter, so if AssignMeasurement replaces the
            // reference, the manager's property still keeps its object.
            control.AssignMeasurement(ref measurement);
        }

        /// <summary>
        /// Shows the drive's state and position. The manual controls follow
        /// MotionManagerControlAllowed (off in monitor-only mode and while a sequence runs), Teach
        /// follows TeachEnabled; Stop is always there.
        /// </summary>
        public void updateStatus()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once, so the raising
                // thread never waits for the redraw.
                BeginInvoke(new Action(updateStatus));
                return;
            }
            userControlLEDEnabled.UpdateImage(_motionManager.isEnabled);
            userControlLEDHomed.UpdateImage(_motionManager.isHomed);
            userControlLEDInPosition.UpdateImage(_motionManager.isMotionComplete);
            labelActualPosition.Text = "Actual position: " + _motionManager.ActualPosition.ToString();
            // Stop (index 7) is never changed here, so it keeps the Enabled state it was created
            // with.
            for (int i = 0; i < 6; i++)
            {
                _buttons[i].Enabled = _motionManager.MotionManagerControlAllowed;
            }
            _buttons[6].Enabled = _motionManager.TeachEnabled;
        }

        private void Move(decimal position)
        {
            // When the Move button calls this, it passes RequestedPosition's own value, so this
            // assignment changes nothing and only the Move call acts.
            _motionManager.RequestedPosition.Value = position;
            _motionManager.Move();
        }

        /// <summary>
        /// Moves by the jog distance; the Position box's target is put back for the next Move.
        /// </summary>
        private void Jog(int direction)
        {
            decimal position = _motionManager.RequestedPosition.Value;
            // The target is taken from the actual position, not the requested one; for example,
            // actual 10.0, jog distance 0.5 and direction -1 give a target of 9.5.
            Move(_motionManager.ActualPosition.Value + direction * _motionManager.IncrementalMoveDelta.Value);
            // Restored only after Move has returned, so the manager still sees the jog target
            // while the move starts.
            _motionManager.RequestedPosition.Value = position;
        }
    }
}
