namespace IxbeVik
{
    partial class FormMonitorStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonitorStatus));
            this.contextMenuStripFaultInterface = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlFlagViewCriticalFaults = new IxbeVik.ControlFlagView();
            this.controlFlagViewSafetyFaults = new IxbeVik.ControlFlagView();
            this.controlFlagViewStatus = new IxbeVik.ControlFlagView();
            this.contextMenuStripFaultInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripFaultInterface
            // 
            this.contextMenuStripFaultInterface.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearFaultsToolStripMenuItem});
            this.contextMenuStripFaultInterface.Name = "contextMenuStripFaultInterface";
            this.contextMenuStripFaultInterface.Size = new System.Drawing.Size(153, 26);
            // 
            // controlFlagViewCriticalFaults
            // 
            this.controlFlagViewCriticalFaults.ActiveState = CustomControls.UserControlMulticolorLED.MulticolorLEDState.Yellow;
            this.controlFlagViewCriticalFaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.controlFlagViewCriticalFaults.AutoScroll = true;
            this.controlFlagViewCriticalFaults.AutoSize = true;
            this.controlFlagViewCriticalFaults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlFlagViewCriticalFaults.ContextMenuStrip = this.contextMenuStripFaultInterface;
            this.controlFlagViewCriticalFaults.Location = new System.Drawing.Point(364, 4);
            this.controlFlagViewCriticalFaults.Name = "controlFlagViewCriticalFaults";
            this.controlFlagViewCriticalFaults.Padding = new System.Windows.Forms.Padding(2);
            this.controlFlagViewCriticalFaults.Size = new System.Drawing.Size(175, 255);
            this.controlFlagViewCriticalFaults.TabIndex = 28;
            this.controlFlagViewCriticalFaults.Text = "Critical Faults";
            // 
            // controlFlagViewSafetyFaults
            // 
            this.controlFlagViewSafetyFaults.ActiveState = CustomControls.UserControlMulticolorLED.MulticolorLEDState.Yellow;
            this.controlFlagViewSafetyFaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.controlFlagViewSafetyFaults.AutoScroll = true;
            this.controlFlagViewSafetyFaults.AutoSize = true;
            this.controlFlagViewSafetyFaults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlFlagViewSafetyFaults.ContextMenuStrip = this.contextMenuStripFaultInterface;
            this.controlFlagViewSafetyFaults.Location = new System.Drawing.Point(183, 4);
            this.controlFlagViewSafetyFaults.Name = "controlFlagViewSafetyFaults";
            this.controlFlagViewSafetyFaults.Padding = new System.Windows.Forms.Padding(2);
            this.controlFlagViewSafetyFaults.Size = new System.Drawing.Size(175, 255);
            this.controlFlagViewSafetyFaults.TabIndex = 27;
            this.controlFlagViewSafetyFaults.Text = "Safety Faults";
            // 
            // controlFlagViewStatus
            // 
            this.controlFlagViewStatus.ActiveState = CustomControls.UserControlMulticolorLED.MulticolorLEDState.Green;
            this.controlFlagViewStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.controlFlagViewStatus.AutoSize = true;
            this.controlFlagViewStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlFlagViewStatus.Location = new System.Drawing.Point(2, 4);
            this.controlFlagViewStatus.Name = "controlFlagViewStatus";
            this.controlFlagViewStatus.Padding = new System.Windows.Forms.Padding(2);
            this.controlFlagViewStatus.Size = new System.Drawing.Size(175, 255);
            this.controlFlagViewStatus.TabIndex = 0;
            this.controlFlagViewStatus.Text = "Drive Status";
            // 
            // clearFaultsToolStripMenuItem
            // 
            this.clearFaultsToolStripMenuItem.Name = "clearFaultsToolStripMenuItem";
            this.clearFaultsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearFaultsToolStripMenuItem.Text = "Clear All Faults";
            this.clearFaultsToolStripMenuItem.Click += new System.EventHandler(this.clearFaultsToolStripMenuItem_Click);
            // 
            // FormMonitorStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(541, 262);
            this.Controls.Add(this.controlFlagViewCriticalFaults);
            this.Controls.Add(this.controlFlagViewSafetyFaults);
            this.Controls.Add(this.controlFlagViewStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMonitorStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Drive Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.VisibleChanged += new System.EventHandler(this.FormMonitorStatus_VisibleChanged);
            this.contextMenuStripFaultInterface.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlFlagView controlFlagViewStatus;
        private ControlFlagView controlFlagViewSafetyFaults;
        private ControlFlagView controlFlagViewCriticalFaults;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFaultInterface;
        private System.Windows.Forms.ToolStripMenuItem clearFaultsToolStripMenuItem;
    }
}
