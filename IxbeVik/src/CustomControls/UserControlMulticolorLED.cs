/*
 * Draws a round light inside a one-pixel grey outline. Its fill is lime green, gold or red for
 * Green, Yellow and Red, and dark grey for Off. Assigning State repaints only when the value
 * actually changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A round light that is off or lit in one of several colours.
    /// </summary>
    public class UserControlMulticolorLED : UserControl
    {
        public enum MulticolorLEDState
        {
            Off,
            Green,
            Yellow,
            Red
        }

        private MulticolorLEDState _state = MulticolorLEDState.Off;

        public UserControlMulticolorLED()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(16, 16);
        }

        public MulticolorLEDState State
        {
            get { return _state; }
            set
            {
                // Skips Invalidate when the new state equals the current one, so repeated equal
                // assignments cause no redraw.
                if (_state != value)
                {
                    _state = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Sizing works as for the single-colour light: at the default 16x16, d is 14, leaving
            // a pixel for the outline. A d of 0 or less draws nothing.
            int d = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (d <= 0)
                return;
            // Off, and any value outside the three lit states, falls through to dark grey.
            Color color = _state == MulticolorLEDState.Green ? Color.LimeGreen
                : _state == MulticolorLEDState.Yellow ? Color.Gold
                : _state == MulticolorLEDState.Red ? Color.Red
                : Color.DarkGray;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(color))
                e.Graphics.FillEllipse(brush, 1, 1, d, d);
            e.Graphics.DrawEllipse(Pens.DimGray, 1, 1, d, d);
        }
    }
}
