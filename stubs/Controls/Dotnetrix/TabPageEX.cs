// Stand-in for Dotnetrix.Controls.TabPageEX (outside control library, not served by any
// registry): the tab page that TabControlEX holds.
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public class TabPageEX : TabPage
    {
    }
}
