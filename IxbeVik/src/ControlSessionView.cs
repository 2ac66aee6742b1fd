/*
 * Keeps a list box in step with the waypoints held by the static Session type, rebuilding it on
 * every OnWaypointsUpdated event and exposing the selected entry.
 */
using System.Windows.Forms;

namespace IxbeVik
{
    public class ControlSessionView : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBoxSession;

        public ControlSessionView()
        {
            InitializeComponent();

            // Because the event is static, Session keeps this control reachable until Dispose
            // removes the handler.
            Session.OnWaypointsUpdated += new Session.WaypointsUpdatedHandler(Session_OnWaypointsUpdated);
            // Fills the list once now, since the event only fires on later changes.
            Session_OnWaypointsUpdated();
        }

        private void Session_OnWaypointsUpdated()
        {
            // Clearing also drops the current selection, so SelectedWaypoint returns null after
            // each update until the user picks again.
            listBoxSession.Items.Clear();
            foreach (SessionWaypoint waypoint in Session.GetWaypoints())
            {
                listBoxSession.Items.Add(waypoint);
            }
        }

        public SessionWaypoint SelectedWaypoint
        {
            get
            {
                if (listBoxSession.SelectedItem != null)
                {
                    // The cast holds because every item comes from Session.GetWaypoints as a
                    // SessionWaypoint.
                    return (SessionWaypoint)listBoxSession.SelectedItem;
                }

                return null;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in the constructor.
                Session.OnWaypointsUpdated -= new Session.WaypointsUpdatedHandler(Session_OnWaypointsUpdated);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Component Designer generated code

        private void InitializeComponent()
        {
            this.listBoxSession = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxSession
            // 
            this.listBoxSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSession.FormattingEnabled = true;
            this.listBoxSession.Location = new System.Drawing.Point(0, 0);
            this.listBoxSession.Name = "listBoxSession";
            this.listBoxSession.Size = new System.Drawing.Size(252, 272);
            this.listBoxSession.TabIndex = 0;
            // 
            // ControlSessionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxSession);
            this.Name = "ControlSessionView";
            this.Size = new System.Drawing.Size(252, 272);
            this.ResumeLayout(false);
        }
    }
}
