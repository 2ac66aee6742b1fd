using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// The scope's cursor information: the two cursor positions and their differences. X values
    /// are shown times xScale (1: seconds); showFrequency adds 1/dX.
    /// </summary>
    public class FormSoftScopeCursorInfo : Form
    {
        public FormSoftScopeCursorInfo(double x1, double x2, double y1, double y2, int xScale, bool showFrequency)
        {
            Label labelInfo = new Label();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.Font = new Font(FontFamily.GenericMonospace, 8F);
            labelInfo.Text = string.Format("X1: {0:G6}\r\nX2: {1:G6}\r\ndX: {2:G6}\r\nY1: {3:G6}\r\nY2: {4:G6}\r\ndY: {5:G6}",
                x1 * xScale, x2 * xScale, (x2 - x1) * xScale, y1, y2, y2 - y1);
            if (showFrequency)
            {
                labelInfo.Text += string.Format("\r\n1/dX: {0:G6}", 1 / ((x2 - x1) * xScale));
            }
            Controls.Add(labelInfo);
        }
    }
}
