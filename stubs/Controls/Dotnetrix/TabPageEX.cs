// Stand-in for Dotnetrix.Controls.TabPageEX (outside control library, not served by any
// registry): the tab page that TabControlEX holds.
using System;
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public class TabPageEX : TabPage
    {
        /// <summary>
        /// The tab control draws an enabled page's header in its own colour, a disabled one's in
        /// grey, so it draws again when a page is enabled or disabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Parent != null)
                Parent.Invalidate();
        }
    }
}
