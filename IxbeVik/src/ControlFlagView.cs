/*
 * A panel with a bold title and one LED and name label per flag of a FlagStateCollection. Setting
 * Flags rebuilds the rows. UpdateFlags sets each LED to ActiveState or Off, depending on what the
 * flag's isEnabled says for the value given. The last value is kept, so rows built later light at
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CustomControls;
using Fenlenex.ACSModel.Configuration;

namespace IxbeVik
{
    /// <summary>
    /// A titled list of flags, one light each; a flag that is set in the value given to
    /// UpdateFlags lights in ActiveState.
    /// </summary>
    public class ControlFlagView : UserControl
    {
        /// <summary>
        /// One bold title font for every view, kept for the program's life.
        /// </summary>
        private static readonly Font titleFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        private readonly Label labelTitle = new Label();
        private readonly List<UserControlMulticolorLED> _leds = new List<UserControlMulticolorLED>();
        private readonly List<Label> _labels = new List<Label>();
        private FlagStateCollection _flags;
        /// <summary>
        /// Starts at 0 and is kept so a new Flags list can be lit straight away.
        /// </summary>
        private long _lastValue;

        public ControlFlagView()
        {
            labelTitle.Font = titleFont;
            labelTitle.SetBounds(2, 2, 170, 18);
            Controls.Add(labelTitle);
        }

        /// <summary>
        /// A change takes effect at the next UpdateFlags or Flags assignment.
        /// </summary>
        public UserControlMulticolorLED.MulticolorLEDState ActiveState { get; set; } = UserControlMulticolorLED.MulticolorLEDState.Green;

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        /// <summary>
        /// The flags listed, one row each.
        /// </summary>
        public FlagStateCollection Flags
        {
            get { return _flags; }
            set
            {
                _flags = value;
                SuspendLayout();
                // Disposing a control also takes it out of this panel's Controls, so old rows
                // leave the view before the new ones are added.
                foreach (Control control in _leds) control.Dispose();
                foreach (Control control in _labels) control.Dispose();
                _leds.Clear();
                _labels.Clear();
                if (value != null)
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        UserControlMulticolorLED led = new UserControlMulticolorLED();
                        // Rows are 20 pixels apart below the title. Row 2 gets its LED at y 64 and
                        // its label at y 65, to line up with the LED.
                        led.SetBounds(4, 24 + i * 20, 16, 16);
                        Label label = new Label();
                        label.Text = value[i].Name;
                        label.AutoSize = true;
                        label.Location = new Point(24, 25 + i * 20);
                        _leds.Add(led);
                        _labels.Add(label);
                        Controls.Add(led);
                        Controls.Add(label);
                    }
                }
                // SuspendLayout and ResumeLayout around the rebuild let the panel lay out once
                // rather than once per control added.
                ResumeLayout();
                // The new rows get the last value at once instead of staying off.
                UpdateFlags(_lastValue);
            }
        }

        /// <summary>
        /// Lights the flags that are set in value.
        /// </summary>
        public void UpdateFlags(long value)
        {
            _lastValue = value;
            // Bounded by both counts and skipped for null Flags, so a value that arrives before
            // any flags are set is only stored.
            for (int i = 0; _flags != null && i < _flags.Count && i < _leds.Count; i++)
            {
                _leds[i].State = _flags[i].isEnabled(value) ? ActiveState : UserControlMulticolorLED.MulticolorLEDState.Off;
            }
        }
    }
}
