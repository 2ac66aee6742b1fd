using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// A TabControl whose tab headers can be hidden; the code then picks the page through
    /// SelectedIndex.
    /// </summary>
    public class TabControlWithHidableTabs : TabControl
    {
        private bool _showTabHeaders = true;

        public bool ShowTabHeaders
        {
            get { return _showTabHeaders; }
            set
            {
                _showTabHeaders = value;
                if (value)
                {
                    SizeMode = TabSizeMode.Normal;
                }
                else
                {
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                PerformLayout();
            }
        }

        /// <summary>
        /// Without headers the pages take the whole control.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return _showTabHeaders ? base.DisplayRectangle : ClientRectangle; }
        }
    }
}
