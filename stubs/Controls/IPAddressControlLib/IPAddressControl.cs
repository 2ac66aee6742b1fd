// Stand-in for IPAddressControlLib.IPAddressControl (outside control, not served by any
// registry): an IPv4 address entered in four fields; Text and ToString() give "a.b.c.d".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] _fields = new TextBox[4];
        private readonly Label[] _dots = new Label[3];
        private bool _allowInternalTab;
        private bool _autoHeight = true;
        private bool _readOnly;

        public IPAddressControl()
        {
            BackColor = SystemColors.Window;
            for (int i = 0; i < _fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.TabStop = false;
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                _fields[i] = field;
                Controls.Add(field);
                if (i < _dots.Length)
                {
                    _dots[i] = new Label();
                    _dots[i].Text = ".";
                    _dots[i].AutoSize = false;
                    _dots[i].TextAlign = ContentAlignment.MiddleCenter;
                    Controls.Add(_dots[i]);
                }
            }
            _fields[0].TabStop = true;
            LayoutFields();
        }

        /// <summary>
        /// When true, Tab moves from field to field inside the control.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return _allowInternalTab; }
            set
            {
                _allowInternalTab = value;
                for (int i = 1; i < _fields.Length; i++)
                    _fields[i].TabStop = value;
            }
        }

        /// <summary>
        /// When true, the control's height follows its font.
        /// </summary>
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { _autoHeight = value; LayoutFields(); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (TextBox field in _fields)
                    field.ReadOnly = value;
            }
        }

        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(_fields, f => f.Text)); }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < _fields.Length; i++)
                    _fields[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
            }
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < _fields.Length; i++)
                _fields[i].Text = bytes != null && i < bytes.Length ? bytes[i].ToString() : string.Empty;
        }

        public override string ToString()
        {
            return Text;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutFields();
        }

        private void LayoutFields()
        {
            if (_fields[0] == null)
                return;
            if (_autoHeight && Height != _fields[0].PreferredHeight + 6)
                Height = _fields[0].PreferredHeight + 6;
            int dotWidth = 6;
            int fieldWidth = Math.Max(8, (ClientSize.Width - dotWidth * _dots.Length) / _fields.Length);
            int top = Math.Max(0, (ClientSize.Height - _fields[0].Height) / 2);
            for (int i = 0; i < _fields.Length; i++)
            {
                int left = i * (fieldWidth + dotWidth);
                _fields[i].SetBounds(left, top, fieldWidth, _fields[i].Height);
                if (i < _dots.Length)
                    _dots[i].SetBounds(left + fieldWidth, top, dotWidth, _fields[i].Height);
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = Array.IndexOf(_fields, field);
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (index < _fields.Length - 1 && field.Text.Length > 0)
                    _fields[index + 1].Focus();
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            int value;
            if (int.TryParse(field.Text, out value) && value > 255)
                field.Text = "255";
            OnTextChanged(e);
        }
    }
}
