// Stand-in for Dotnetrix.Controls.TabControlEX (outside control library, not served by any
// registry): a TabControl that can paint the selected tab in its own colour and font style.
using System.Drawing;
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public class TabControlEX : TabControl
    {
        private Color _selectedTabColor = SystemColors.Control;
        private FontStyle _selectedTabFontStyle = FontStyle.Regular;
        private bool _useVisualStyles = true;

        public Color SelectedTabColor
        {
            get { return _selectedTabColor; }
            set { _selectedTabColor = value; Invalidate(); }
        }

        public FontStyle SelectedTabFontStyle
        {
            get { return _selectedTabFontStyle; }
            set { _selectedTabFontStyle = value; Invalidate(); }
        }

        /// <summary>
        /// With visual styles the system draws the tabs; without, this control draws them
        /// (selected tab in SelectedTabColor and SelectedTabFontStyle).
        /// </summary>
        public bool UseVisualStyles
        {
            get { return _useVisualStyles; }
            set
            {
                _useVisualStyles = value;
                DrawMode = value ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            TabPage page = TabPages[e.Index];
            bool selected = e.Index == SelectedIndex;
            using (Brush back = new SolidBrush(selected ? _selectedTabColor : page.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            Rectangle textBounds = e.Bounds;
            if (ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count)
            {
                Image image = ImageList.Images[page.ImageIndex];
                e.Graphics.DrawImage(image, textBounds.Left + 3, textBounds.Top + (textBounds.Height - image.Height) / 2);
                textBounds.X += image.Width + 3;
                textBounds.Width -= image.Width + 3;
            }
            using (Font font = new Font(Font, selected ? _selectedTabFontStyle : Font.Style))
                TextRenderer.DrawText(e.Graphics, page.Text, font, textBounds,
                    page.Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
