using System;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// Drive Status window
    /// </summary>
    public partial class FormMonitorStatus : Form
    {
        #region Constructor
        /// <summary>
        /// Public constructor for the class
        /// </summary>
        public FormMonitorStatus()
        {
            InitializeComponent();

            ACSCommAPI.Instance.OnACSStatusChanged += OnACSStatusChanged;
            SetInitialValues();
        }

        /// <summary>
        /// Initializes the UI
        /// </summary>
        private void SetInitialValues()
        {
            controlFlagViewStatus.Flags = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.StatusFlags;
            controlFlagViewSafetyFaults.Flags = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.SafetyFaultFlags;
            controlFlagViewCriticalFaults.Flags = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.CriticalFaultFlags;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Hides the form instead of closing it
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">form closing event arguments</param>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its subscription alive so it can be shown
            // again.
            this.Visible = false;
            e.Cancel = true;
            base.OnClosing(e);
        }

        /// <summary>
        /// Updates the flag views when a new status or fault has occured
        /// </summary>
        /// <param name="status">status the drive status</param>
        /// <param name="faults">faults the drive faults</param>
        /// <param name="inputs">inputs the drive inputs</param>
        /// <param name="outputs">outputs the drive outputs</param>
        /// <param name="rawStatus">rawStatus the raw status</param>
        /// <param name="rawFaults">rawFaults the raw faults</param>
        private void OnACSStatusChanged(ACSCommAPI.STATType status,
                                        ACSCommAPI.FAULTType faults,
                                        ACSCommAPI.INPUTType inputs,
                                        ACSCommAPI.OUTPUTType outputs,
                                        long rawStatus,
                                        long rawFaults)
        {

            // Only calls made on the UI thread update the lights; a call from any other thread
            // returns here and changes nothing.
            if (InvokeRequired == true)
            {
                return;
            }
            controlFlagViewStatus.UpdateFlags(rawStatus);
            controlFlagViewSafetyFaults.UpdateFlags(rawFaults);
            // Both fault panels take the same raw fault value; the Flags each view was given
            // decide which bits it shows.
            controlFlagViewCriticalFaults.UpdateFlags(rawFaults);

            // Repaints right away rather than waiting for the next paint message.
            this.Refresh();
        }

        /// <summary>
        /// Updates the UI LED's when the form becomes visible
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void FormMonitorStatus_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both show and hide, so this runs each time.
            SetInitialValues();
            // Set after the flag sets are reassigned, so any forced status update reaches the new
            // sets.
            ACSCommAPI.Instance.ForceUpdate_OnACSStatusChanged = true;
        }

        /// <summary>
        /// Clears all of the faults
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void clearFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ACSCommAPI.Instance.CLFAULTS.Send();
        }
        #endregion
    }
}
