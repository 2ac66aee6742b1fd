/*
 * Draws a round light as an anti-aliased filled circle inside a one-pixel grey outline, lime green
 * when State is On and dark grey when Off. Setting State directly or through either UpdateImage
 * overload schedules a repaint. Click reaches subscribers only while Clickable is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A round on/off light. A clickable light raises Click; the owner toggles it with UpdateImage.
    /// </summary>
    public class UserControlLED : UserControl
    {
        public enum LEDState
        {
            Off,
            On
        }

        private LEDState _state = LEDState.Off;
        private bool _clickable;

        public UserControlLED()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints on every resize so the
            // circle rescales. The transparent style lets BackColor be Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(20, 20);
        }

        public LEDState State
        {
            get { return _state; }
            // Invalidates even when the value is unchanged, so every assignment schedules a
            // repaint.
            set { _state = value; Invalidate(); }
        }

        /// <summary>
        /// A clickable light shows the hand cursor and passes clicks on to its owner.
        /// </summary>
        public bool Clickable
        {
            get { return _clickable; }
            set
            {
                _clickable = value;
                Cursor = value ? Cursors.Hand : Cursors.Default;
            }
        }

        public void UpdateImage(bool on)
        {
            // Maps true to On and false to Off, then goes through State so the repaint happens in
            // one place.
            UpdateImage(on ? LEDState.On : LEDState.Off);
        }

        public void UpdateImage(LEDState state)
        {
            State = state;
        }

        protected override void OnClick(EventArgs e)
        {
            // When the light is not clickable the click is swallowed: base.OnClick, which raises
            // Click, is not called.
            if (_clickable)
            {
                base.OnClick(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The diameter fits the shorter side, leaving one pixel on each side for the outline.
            // At the default 20x20, d is 18 and the circle spans (1,1) to (19,19). A control 2
            // pixels or smaller gets d <= 0 and draws nothing.
            int d = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (d <= 0)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(_state == LEDState.On ? Color.LimeGreen : Color.DarkGray))
                e.Graphics.FillEllipse(brush, 1, 1, d, d);
            e.Graphics.DrawEllipse(Pens.DimGray, 1, 1, d, d);
        }
    }
}
