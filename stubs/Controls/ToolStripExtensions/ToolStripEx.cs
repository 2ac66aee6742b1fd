// Stand-in for ToolStripExtensions.MenuStripEx and ToolStripEx (outside controls, not served by
// any registry): a plain menu strip and tool strip that carry the two settings the form gives them.
// Mono's strips already take a click on an inactive window, so ClickThrough and
// SuppressHighlighting change nothing here.
using System.Windows.Forms;

namespace ToolStripExtensions
{
    public class MenuStripEx : MenuStrip
    {
        public bool ClickThrough { get; set; }

        public bool SuppressHighlighting { get; set; }
    }

    public class ToolStripEx : ToolStrip
    {
        public bool ClickThrough { get; set; }

        public bool SuppressHighlighting { get; set; }
    }
}
