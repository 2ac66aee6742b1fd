using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using IxdaTra;

namespace IxbeVik
{
    /// <summary>
    /// The motion profiles of a mode setup row, from the given starting position.
    /// </summary>
    public class MotionProfileView : Panel
    {
        public double StartingPositionX { get; set; }

        public List<ProfileCalc> Profiles { get; set; } = new List<ProfileCalc>();
    }

    /// <summary>
    /// A window holding one MotionProfileView.
    /// </summary>
    public class FormModeProfileView : Form
    {
        public FormModeProfileView()
        {
            MotionProfileView = new MotionProfileView();
            MotionProfileView.Dock = DockStyle.Fill;
            Controls.Add(MotionProfileView);
            ClientSize = new Size(400, 300);
            Text = "Motion Profile";
        }

        public MotionProfileView MotionProfileView { get; private set; }
    }
}
