// Stand-in for ToolStripExtensions.MenuStripEx and ToolStripEx (outside controls, not served by
// any registry): a menu strip and a tool strip that take a click while their window is inactive
// (ClickThrough) and show no hover highlight while it is (SuppressHighlighting).
using System;
using System.Windows.Forms;

namespace ToolStripExtensions
{
    internal static class ToolStripMessages
    {
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_ACTIVATE = 1;
        private const int MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// True when the message is to be dropped (a hover on an inactive window).
        /// </summary>
        internal static bool Suppress(Control strip, bool suppressHighlighting, ref Message m)
        {
            Form form = strip.FindForm();
            return suppressHighlighting && m.Msg == WM_MOUSEMOVE && form != null && !form.ContainsFocus;
        }

        /// <summary>
        /// A click's own move, for a click that comes while the moves are dropped above: Mono's
        /// strips take the item under the mouse from the last move (Windows' from the click).
        /// </summary>
        internal static bool ClickMove(ref Message m, out Message move)
        {
            move = Message.Create(m.HWnd, WM_MOUSEMOVE, IntPtr.Zero, m.LParam);
            return m.Msg == WM_LBUTTONDOWN;
        }

        /// <summary>
        /// After the strip handled the message: the activating click goes through.
        /// </summary>
        internal static void After(bool clickThrough, ref Message m)
        {
            if (clickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)MA_ACTIVATE;
        }
    }

    public class MenuStripEx : MenuStrip
    {
        public bool ClickThrough { get; set; }

        public bool SuppressHighlighting { get; set; } = true;

        protected override void WndProc(ref Message m)
        {
            if (ToolStripMessages.Suppress(this, SuppressHighlighting, ref m))
                return;
            Message move;
            if (ToolStripMessages.ClickMove(ref m, out move))
                base.WndProc(ref move);
            base.WndProc(ref m);
            ToolStripMessages.After(ClickThrough, ref m);
        }
    }

    public class ToolStripEx : ToolStrip
    {
        public bool ClickThrough { get; set; }

        public bool SuppressHighlighting { get; set; } = true;

        protected override void WndProc(ref Message m)
        {
            if (ToolStripMessages.Suppress(this, SuppressHighlighting, ref m))
                return;
            Message move;
            if (ToolStripMessages.ClickMove(ref m, out move))
                base.WndProc(ref move);
            base.WndProc(ref m);
            ToolStripMessages.After(ClickThrough, ref m);
        }
    }
}
