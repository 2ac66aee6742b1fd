using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// A captioned number entry bound to one measurement of the model: it takes the measurement's
    /// range, decimals and units, writes each entered value into the measurement and reports it
    /// through ValueUpdated.
    /// </summary>
    public class ControlNumericConfig : UserControl
    {
        public delegate void ValueUpdatedHandler(object sender, decimal updatedValue);

        /// <summary>
        /// Raised after an entered value has been written into the measurement.
        /// </summary>
        public event ValueUpdatedHandler ValueUpdated;

        protected readonly Label labelCaption = new Label();
        protected readonly NumericUpDown numericUpDownValue = new NumberBox();
        protected readonly Label labelUnits = new Label();
        private const decimal Unlimited = 1000000000M;
        private IMeasurement _measurement;
        private bool _updating;

        public ControlNumericConfig()
        {
            labelCaption.AutoSize = false;
            labelCaption.TextAlign = ContentAlignment.MiddleLeft;
            labelUnits.AutoSize = false;
            labelUnits.TextAlign = ContentAlignment.MiddleLeft;
            numericUpDownValue.TextAlign = HorizontalAlignment.Right;
            numericUpDownValue.ValueChanged += numericUpDownValue_ValueChanged;
            Controls.Add(labelCaption);
            Controls.Add(numericUpDownValue);
            Controls.Add(labelUnits);
            Size = new Size(300, 24);
        }

        /// <summary>
        /// The caption shown left of the number.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; }
        }

        public IMeasurement Measurement
        {
            get { return _measurement; }
        }

        public Color NumericBackColor
        {
            get { return numericUpDownValue.BackColor; }
            set { numericUpDownValue.BackColor = value; }
        }

        /// <summary>
        /// Binds the control to a measurement of the model and shows its value.
        /// </summary>
        public void AssignMeasurement(ref IMeasurement measurement)
        {
            _measurement = measurement;
            UpdateFromMeasurement();
        }

        /// <summary>
        /// Shows the measurement's current range, units and value.
        /// </summary>
        protected void UpdateFromMeasurement()
        {
            if (_measurement == null)
                return;
            // A value typed but not yet taken is taken first (reading Value takes it): under Mono
            // the Tab key raises the tab page's Enter, which shows the model again, before the box
            // loses focus.
            decimal entered = numericUpDownValue.Value;
            _updating = true;
            // A measurement whose Min and Max are both 0 has no range yet and limits nothing.
            bool hasRange = _measurement.Min != 0 || _measurement.Max != 0;
            numericUpDownValue.Minimum = hasRange ? Math.Min(_measurement.Min, _measurement.Max) : -Unlimited;
            numericUpDownValue.Maximum = hasRange ? Math.Max(_measurement.Min, _measurement.Max) : Unlimited;
            numericUpDownValue.DecimalPlaces = _measurement.DecimalPlaces;
            numericUpDownValue.Increment = (decimal)Math.Pow(10, -_measurement.DecimalPlaces);
            numericUpDownValue.Value = Math.Max(numericUpDownValue.Minimum, Math.Min(_measurement.Value, numericUpDownValue.Maximum));
            labelUnits.Text = _measurement.UnitsAbbreviation();
            _updating = false;
        }

        private void numericUpDownValue_ValueChanged(object sender, EventArgs e)
        {
            if (_updating || _measurement == null)
                return;
            _measurement.Value = numericUpDownValue.Value;
            OnValueUpdated(numericUpDownValue.Value);
        }

        protected virtual void OnValueUpdated(decimal value)
        {
            if (ValueUpdated != null)
            {
                ValueUpdated(this, value);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int unitsWidth = 50;
            int numberWidth = 80;
            int captionWidth = Math.Max(0, ClientSize.Width - unitsWidth - numberWidth - 6);
            int height = numericUpDownValue.PreferredHeight;
            labelCaption.SetBounds(0, 0, captionWidth, height);
            numericUpDownValue.SetBounds(captionWidth + 3, 0, numberWidth, height);
            labelUnits.SetBounds(captionWidth + numberWidth + 6, 0, unitsWidth, height);
        }

        /// <summary>
        /// Mono's NumericUpDown, re-showing its value as the same text, keeps counting the next text
        /// change as its own (Windows Forms clears that mark once the text is set), so a one-key
        /// entry typed next was never taken.
        /// </summary>
        private sealed class NumberBox : NumericUpDown
        {
            protected override void UpdateEditText()
            {
                base.UpdateEditText();
                ChangingText = false;
            }
        }
    }
}
