/*
 * Adds a horizontal scroll bar with 1000 steps under the inherited caption, number and units.
 * Moving the bar sets the number by rounding to the measurement's decimals, and the number's
 * change writes the measurement through the base class. Any change of the number puts the bar back
 * in place. _scrolling keeps the two from feeding each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// A ControlNumericConfig for a position limit, with a scroll bar under the number that moves
    /// the limit across the measurement's range.
    /// </summary>
    public class ControlNumericScrollLimitConfig : ControlNumericConfig
    {
        private const int ScrollSteps = 1000;
        private readonly HScrollBar hScrollBarValue = new HScrollBar();
        private bool _scrolling;

        public ControlNumericScrollLimitConfig()
        {
            hScrollBarValue.Minimum = 0;
            // A scroll bar's user-reachable top is Maximum - LargeChange + 1, so this range lets
            // dragging reach exactly ScrollSteps.
            hScrollBarValue.Maximum = ScrollSteps + hScrollBarValue.LargeChange - 1;
            hScrollBarValue.Scroll += hScrollBarValue_Scroll;
            // Added after the base class's handler, so it runs after the measurement was written.
            numericUpDownValue.ValueChanged += (sender, e) => UpdateScrollBar();
            Controls.Add(hScrollBarValue);
            Size = new Size(300, 44);
        }

        /// <summary>
        /// Shows the measurement again after the model changed it (e.g. a limit clamped by another).
        /// </summary>
        public void ForceUpdate(object sender)
        {
            // Skipped when this control was the source, since its own value is already shown.
            if (sender != this)
            {
                UpdateFromMeasurement();
                UpdateScrollBar();
            }
        }

        private void UpdateScrollBar()
        {
            if (_scrolling)
                return;
            decimal range = numericUpDownValue.Maximum - numericUpDownValue.Minimum;
            // Example: minimum -10, maximum 10, value 5 gives 15 * 1000 / 20 = 750. An empty range
            // puts the bar at 0.
            hScrollBarValue.Value = range <= 0 ? 0 : (int)((numericUpDownValue.Value - numericUpDownValue.Minimum) * ScrollSteps / range);
        }

        private void hScrollBarValue_Scroll(object sender, ScrollEventArgs e)
        {
            decimal range = numericUpDownValue.Maximum - numericUpDownValue.Minimum;
            // Stops UpdateScrollBar from moving the bar back to the rounded value while the user
            // drags it.
            _scrolling = true;
            // Example: minimum -10, maximum 10, NewValue 750 gives -10 + 20 * 750 / 1000 = 5,
            // rounded to the shown decimals.
            numericUpDownValue.Value = Math.Round(numericUpDownValue.Minimum + range * e.NewValue / ScrollSteps, numericUpDownValue.DecimalPlaces);
            _scrolling = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = numericUpDownValue.PreferredHeight + 2;
            // The bar sits below the number box and fills the width. Its height is up to 17
            // pixels, never negative when the control is too short.
            hScrollBarValue.SetBounds(0, top, ClientSize.Width, Math.Max(0, Math.Min(17, ClientSize.Height - top)));
        }
    }
}
