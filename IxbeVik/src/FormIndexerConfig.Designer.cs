namespace IxbeVik
{
    partial class FormIndexerConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIndexerConfig));
            this.panelIndexerItems = new System.Windows.Forms.Panel();
            this.panelInputControl = new System.Windows.Forms.Panel();
            this.pictureBoxModeSetupMS1 = new CustomControls.UserControlLED();
            this.userControlLEDStartMotion = new CustomControls.UserControlLED();
            this.pictureBoxModeSetupMS2 = new CustomControls.UserControlLED();
            this.labelStartMotionLable = new System.Windows.Forms.Label();
            this.pictureBoxModeSetupMS3 = new CustomControls.UserControlLED();
            this.pictureBoxModeSetupMS4 = new CustomControls.UserControlLED();
            this.labelModeSetupMS1 = new System.Windows.Forms.Label();
            this.labelModeSetupMS4 = new System.Windows.Forms.Label();
            this.labelModeSetupMS2 = new System.Windows.Forms.Label();
            this.labelModeSetupMS3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timerIndexPoller = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveUpToolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTools = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonResetSingle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSequence = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripTools2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHideInactive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.timerIndexWalker = new System.Windows.Forms.Timer(this.components);
            this.panelInputControl.SuspendLayout();
            this.contextMenuStripOptions.SuspendLayout();
            this.toolStripTools.SuspendLayout();
            this.toolStripTools2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIndexerItems
            // 
            this.panelIndexerItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIndexerItems.AutoScroll = true;
            this.panelIndexerItems.BackColor = System.Drawing.SystemColors.Control;
            this.panelIndexerItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIndexerItems.Location = new System.Drawing.Point(0, 79);
            this.panelIndexerItems.Name = "panelIndexerItems";
            this.panelIndexerItems.Size = new System.Drawing.Size(694, 771);
            this.panelIndexerItems.TabIndex = 0;
            // 
            // panelInputControl
            // 
            this.panelInputControl.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panelInputControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInputControl.Controls.Add(this.pictureBoxModeSetupMS1);
            this.panelInputControl.Controls.Add(this.userControlLEDStartMotion);
            this.panelInputControl.Controls.Add(this.pictureBoxModeSetupMS2);
            this.panelInputControl.Controls.Add(this.labelStartMotionLable);
            this.panelInputControl.Controls.Add(this.pictureBoxModeSetupMS3);
            this.panelInputControl.Controls.Add(this.pictureBoxModeSetupMS4);
            this.panelInputControl.Controls.Add(this.labelModeSetupMS1);
            this.panelInputControl.Controls.Add(this.labelModeSetupMS4);
            this.panelInputControl.Controls.Add(this.labelModeSetupMS2);
            this.panelInputControl.Controls.Add(this.labelModeSetupMS3);
            this.panelInputControl.Location = new System.Drawing.Point(512, 41);
            this.panelInputControl.Name = "panelInputControl";
            this.panelInputControl.Size = new System.Drawing.Size(182, 35);
            this.panelInputControl.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panelInputControl, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            // 
            // pictureBoxModeSetupMS1
            // 
            this.pictureBoxModeSetupMS1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxModeSetupMS1.Clickable = true;
            this.pictureBoxModeSetupMS1.Location = new System.Drawing.Point(40, 11);
            this.pictureBoxModeSetupMS1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxModeSetupMS1.Name = "pictureBoxModeSetupMS1";
            this.pictureBoxModeSetupMS1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxModeSetupMS1.State = CustomControls.UserControlLED.LEDState.On;
            this.pictureBoxModeSetupMS1.TabIndex = 75;
            this.pictureBoxModeSetupMS1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxModeSetupMS1, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            this.pictureBoxModeSetupMS1.Click += new System.EventHandler(this.pictureBoxModeSetupMS1_Click);
            // 
            // userControlLEDStartMotion
            // 
            this.userControlLEDStartMotion.BackColor = System.Drawing.Color.Transparent;
            this.userControlLEDStartMotion.Clickable = true;
            this.userControlLEDStartMotion.Location = new System.Drawing.Point(5, 12);
            this.userControlLEDStartMotion.Margin = new System.Windows.Forms.Padding(4);
            this.userControlLEDStartMotion.Name = "userControlLEDStartMotion";
            this.userControlLEDStartMotion.Size = new System.Drawing.Size(20, 20);
            this.userControlLEDStartMotion.State = CustomControls.UserControlLED.LEDState.Off;
            this.userControlLEDStartMotion.TabIndex = 83;
            this.userControlLEDStartMotion.TabStop = false;
            // 
            // pictureBoxModeSetupMS2
            // 
            this.pictureBoxModeSetupMS2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxModeSetupMS2.Clickable = true;
            this.pictureBoxModeSetupMS2.Location = new System.Drawing.Point(75, 12);
            this.pictureBoxModeSetupMS2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxModeSetupMS2.Name = "pictureBoxModeSetupMS2";
            this.pictureBoxModeSetupMS2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxModeSetupMS2.State = CustomControls.UserControlLED.LEDState.Off;
            this.pictureBoxModeSetupMS2.TabIndex = 76;
            this.pictureBoxModeSetupMS2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxModeSetupMS2, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            this.pictureBoxModeSetupMS2.Click += new System.EventHandler(this.pictureBoxModeSetupMS2_Click);
            // 
            // labelStartMotionLable
            // 
            this.labelStartMotionLable.AutoSize = true;
            this.labelStartMotionLable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStartMotionLable.Location = new System.Drawing.Point(2, 0);
            this.labelStartMotionLable.Name = "labelStartMotionLable";
            this.labelStartMotionLable.Size = new System.Drawing.Size(29, 13);
            this.labelStartMotionLable.TabIndex = 84;
            this.labelStartMotionLable.Text = "Start";
            // 
            // pictureBoxModeSetupMS3
            // 
            this.pictureBoxModeSetupMS3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxModeSetupMS3.Clickable = true;
            this.pictureBoxModeSetupMS3.Location = new System.Drawing.Point(110, 12);
            this.pictureBoxModeSetupMS3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxModeSetupMS3.Name = "pictureBoxModeSetupMS3";
            this.pictureBoxModeSetupMS3.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxModeSetupMS3.State = CustomControls.UserControlLED.LEDState.Off;
            this.pictureBoxModeSetupMS3.TabIndex = 77;
            this.pictureBoxModeSetupMS3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxModeSetupMS3, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            this.pictureBoxModeSetupMS3.Click += new System.EventHandler(this.pictureBoxModeSetupMS3_Click);
            // 
            // pictureBoxModeSetupMS4
            // 
            this.pictureBoxModeSetupMS4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxModeSetupMS4.Clickable = true;
            this.pictureBoxModeSetupMS4.Location = new System.Drawing.Point(145, 12);
            this.pictureBoxModeSetupMS4.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxModeSetupMS4.Name = "pictureBoxModeSetupMS4";
            this.pictureBoxModeSetupMS4.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxModeSetupMS4.State = CustomControls.UserControlLED.LEDState.Off;
            this.pictureBoxModeSetupMS4.TabIndex = 78;
            this.pictureBoxModeSetupMS4.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxModeSetupMS4, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            this.pictureBoxModeSetupMS4.Click += new System.EventHandler(this.pictureBoxModeSetupMS4_Click);
            // 
            // labelModeSetupMS1
            // 
            this.labelModeSetupMS1.AutoSize = true;
            this.labelModeSetupMS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModeSetupMS1.Location = new System.Drawing.Point(37, 0);
            this.labelModeSetupMS1.Name = "labelModeSetupMS1";
            this.labelModeSetupMS1.Size = new System.Drawing.Size(29, 13);
            this.labelModeSetupMS1.TabIndex = 79;
            this.labelModeSetupMS1.Text = "MS1";
            this.toolTip1.SetToolTip(this.labelModeSetupMS1, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            // 
            // labelModeSetupMS4
            // 
            this.labelModeSetupMS4.AutoSize = true;
            this.labelModeSetupMS4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModeSetupMS4.Location = new System.Drawing.Point(142, 0);
            this.labelModeSetupMS4.Name = "labelModeSetupMS4";
            this.labelModeSetupMS4.Size = new System.Drawing.Size(29, 13);
            this.labelModeSetupMS4.TabIndex = 82;
            this.labelModeSetupMS4.Text = "MS4";
            this.toolTip1.SetToolTip(this.labelModeSetupMS4, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            // 
            // labelModeSetupMS2
            // 
            this.labelModeSetupMS2.AutoSize = true;
            this.labelModeSetupMS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModeSetupMS2.Location = new System.Drawing.Point(72, 0);
            this.labelModeSetupMS2.Name = "labelModeSetupMS2";
            this.labelModeSetupMS2.Size = new System.Drawing.Size(29, 13);
            this.labelModeSetupMS2.TabIndex = 80;
            this.labelModeSetupMS2.Text = "MS2";
            this.toolTip1.SetToolTip(this.labelModeSetupMS2, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            // 
            // labelModeSetupMS3
            // 
            this.labelModeSetupMS3.AutoSize = true;
            this.labelModeSetupMS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModeSetupMS3.Location = new System.Drawing.Point(107, 0);
            this.labelModeSetupMS3.Name = "labelModeSetupMS3";
            this.labelModeSetupMS3.Size = new System.Drawing.Size(29, 13);
            this.labelModeSetupMS3.TabIndex = 81;
            this.labelModeSetupMS3.Text = "MS3";
            this.toolTip1.SetToolTip(this.labelModeSetupMS3, "In Software Control Mode, Click on Move Selects to show corresponding Entry Point" +
        "");
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(432, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 35);
            this.label1.TabIndex = 85;
            this.label1.Text = "Digital Input Feedback";
            // 
            // timerIndexPoller
            // 
            this.timerIndexPoller.Enabled = true;
            this.timerIndexPoller.Interval = 250;
            this.timerIndexPoller.Tick += new System.EventHandler(this.timerIndexPoller_Tick);
            // 
            // contextMenuStripOptions
            // 
            this.contextMenuStripOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpToolStripMenuItemUp,
            this.moveDownToolStripMenuItemDown});
            this.contextMenuStripOptions.Name = "contextMenuStripOptions";
            this.contextMenuStripOptions.Size = new System.Drawing.Size(156, 48);
            // 
            // moveUpToolStripMenuItemUp
            // 
            this.moveUpToolStripMenuItemUp.Image = global::IxbeVik.Properties.Resources.up_green;
            this.moveUpToolStripMenuItemUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveUpToolStripMenuItemUp.Name = "moveUpToolStripMenuItemUp";
            this.moveUpToolStripMenuItemUp.Size = new System.Drawing.Size(155, 22);
            this.moveUpToolStripMenuItemUp.Text = "Move Up";
            this.moveUpToolStripMenuItemUp.Click += new System.EventHandler(this.moveUpToolStripMenuItemUp_Click);
            // 
            // moveDownToolStripMenuItemDown
            // 
            this.moveDownToolStripMenuItemDown.Image = global::IxbeVik.Properties.Resources.down_green;
            this.moveDownToolStripMenuItemDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveDownToolStripMenuItemDown.Name = "moveDownToolStripMenuItemDown";
            this.moveDownToolStripMenuItemDown.Size = new System.Drawing.Size(155, 22);
            this.moveDownToolStripMenuItemDown.Text = "Move Down";
            this.moveDownToolStripMenuItemDown.Click += new System.EventHandler(this.moveDownToolStripMenuItemDown_Click);
            // 
            // toolStripTools
            // 
            this.toolStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonResetSingle,
            this.toolStripButtonReset,
            this.toolStripSeparator1,
            this.toolStripButtonImport,
            this.toolStripButtonExport,
            this.toolStripSeparator2,
            this.toolStripButtonSequence});
            this.toolStripTools.Location = new System.Drawing.Point(0, 0);
            this.toolStripTools.Name = "toolStripTools";
            this.toolStripTools.Size = new System.Drawing.Size(694, 38);
            this.toolStripTools.TabIndex = 2;
            this.toolStripTools.Text = "toolStrip1";
            // 
            // toolStripButtonResetSingle
            // 
            this.toolStripButtonResetSingle.Image = global::IxbeVik.Properties.Resources.deleteDoc16;
            this.toolStripButtonResetSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonResetSingle.Name = "toolStripButtonResetSingle";
            this.toolStripButtonResetSingle.Size = new System.Drawing.Size(86, 35);
            this.toolStripButtonResetSingle.Text = "Reset Selected";
            this.toolStripButtonResetSingle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonResetSingle.ToolTipText = "Reset Entire Selected Sequence";
            this.toolStripButtonResetSingle.Click += new System.EventHandler(this.toolStripButtonResetSingle_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.Image = global::IxbeVik.Properties.Resources.deleteDoc16;
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(56, 35);
            this.toolStripButtonReset.Text = "Reset All";
            this.toolStripButtonReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonReset.ToolTipText = "Clears All Sequences";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.Image = global::IxbeVik.Properties.Resources.move16;
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new System.Drawing.Size(145, 35);
            this.toolStripButtonImport.Text = "Import From Mode Setup";
            this.toolStripButtonImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonImport.ToolTipText = "Insert Sequence From Mode Setup Sequencer Into Selected Element";
            this.toolStripButtonImport.Click += new System.EventHandler(this.toolStripButtonImport_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = global::IxbeVik.Properties.Resources.MoveTo22_32;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(128, 35);
            this.toolStripButtonExport.Text = "Export To Mode Setup";
            this.toolStripButtonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonExport.ToolTipText = "Export Sequence Starting at the Selected Element to Sequencer in Mode Setup";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonSequence
            // 
            this.toolStripButtonSequence.Image = global::IxbeVik.Properties.Resources.AdvanceDiag;
            this.toolStripButtonSequence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSequence.Name = "toolStripButtonSequence";
            this.toolStripButtonSequence.Size = new System.Drawing.Size(152, 35);
            this.toolStripButtonSequence.Text = "View as Sequence Diagram";
            this.toolStripButtonSequence.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSequence.ToolTipText = "View Sequence Diagram Starting at Selected Element";
            this.toolStripButtonSequence.Click += new System.EventHandler(this.toolStripButtonSequence_Click);
            // 
            // toolStripTools2
            // 
            this.toolStripTools2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPlay,
            this.toolStripButtonStop,
            this.toolStripSeparator3,
            this.toolStripButtonHideInactive,
            this.toolStripButtonShowAll,
            this.toolStripButtonAdd});
            this.toolStripTools2.Location = new System.Drawing.Point(0, 38);
            this.toolStripTools2.Name = "toolStripTools2";
            this.toolStripTools2.Size = new System.Drawing.Size(694, 38);
            this.toolStripTools2.TabIndex = 3;
            this.toolStripTools2.Text = "toolStrip1";
            // 
            // toolStripButtonPlay
            // 
            this.toolStripButtonPlay.Image = global::IxbeVik.Properties.Resources.play2;
            this.toolStripButtonPlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPlay.Name = "toolStripButtonPlay";
            this.toolStripButtonPlay.Size = new System.Drawing.Size(95, 35);
            this.toolStripButtonPlay.Text = "Play From Index";
            this.toolStripButtonPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonPlay.ToolTipText = "Play From Specified Index (Does Not Cause Motion)";
            this.toolStripButtonPlay.Click += new System.EventHandler(this.toolStripButtonPlay_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.Enabled = false;
            this.toolStripButtonStop.Image = global::IxbeVik.Properties.Resources.stopRED;
            this.toolStripButtonStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(60, 35);
            this.toolStripButtonStop.Text = "Stop Play";
            this.toolStripButtonStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonStop.ToolTipText = "Stop Playing From Index";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonHideInactive
            // 
            this.toolStripButtonHideInactive.Image = global::IxbeVik.Properties.Resources.WriteChangestoDrive16;
            this.toolStripButtonHideInactive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHideInactive.Name = "toolStripButtonHideInactive";
            this.toolStripButtonHideInactive.Size = new System.Drawing.Size(80, 35);
            this.toolStripButtonHideInactive.Text = "Hide Inactive";
            this.toolStripButtonHideInactive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonHideInactive.ToolTipText = "Hide Inactive Elements";
            this.toolStripButtonHideInactive.Click += new System.EventHandler(this.toolStripButtonHideInactive_Click);
            // 
            // toolStripButtonShowAll
            // 
            this.toolStripButtonShowAll.Image = global::IxbeVik.Properties.Resources.up_green;
            this.toolStripButtonShowAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowAll.Name = "toolStripButtonShowAll";
            this.toolStripButtonShowAll.Size = new System.Drawing.Size(57, 35);
            this.toolStripButtonShowAll.Text = "Show All";
            this.toolStripButtonShowAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonShowAll.ToolTipText = "Show All Elements";
            this.toolStripButtonShowAll.Click += new System.EventHandler(this.toolStripButtonShowAll_Click);
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Image = global::IxbeVik.Properties.Resources.Copy16;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(79, 35);
            this.toolStripButtonAdd.Text = "Add Element";
            this.toolStripButtonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonAdd.ToolTipText = "Add Element to Indexer Configuration";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // timerIndexWalker
            // 
            this.timerIndexWalker.Interval = 1000;
            this.timerIndexWalker.Tick += new System.EventHandler(this.timerIndexWalker_Tick);
            // 
            // FormIndexerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 851);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelInputControl);
            this.Controls.Add(this.toolStripTools2);
            this.Controls.Add(this.panelIndexerItems);
            this.Controls.Add(this.toolStripTools);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormIndexerConfig";
            this.Text = "Indexer Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIndexerConfig_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormIndexerConfig_VisibleChanged);
            this.panelInputControl.ResumeLayout(false);
            this.panelInputControl.PerformLayout();
            this.contextMenuStripOptions.ResumeLayout(false);
            this.toolStripTools.ResumeLayout(false);
            this.toolStripTools.PerformLayout();
            this.toolStripTools2.ResumeLayout(false);
            this.toolStripTools2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelIndexerItems;
        private System.Windows.Forms.Panel panelInputControl;
        private System.Windows.Forms.Label label1;
        private CustomControls.UserControlLED pictureBoxModeSetupMS1;
        private CustomControls.UserControlLED userControlLEDStartMotion;
        private CustomControls.UserControlLED pictureBoxModeSetupMS2;
        private System.Windows.Forms.Label labelStartMotionLable;
        private CustomControls.UserControlLED pictureBoxModeSetupMS3;
        private CustomControls.UserControlLED pictureBoxModeSetupMS4;
        private System.Windows.Forms.Label labelModeSetupMS1;
        private System.Windows.Forms.Label labelModeSetupMS4;
        private System.Windows.Forms.Label labelModeSetupMS2;
        private System.Windows.Forms.Label labelModeSetupMS3;
        private System.Windows.Forms.Timer timerIndexPoller;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOptions;
        private System.Windows.Forms.ToolStrip toolStripTools;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonSequence;
        private System.Windows.Forms.ToolStripButton toolStripButtonResetSingle;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip toolStripTools2;
        private System.Windows.Forms.ToolStripButton toolStripButtonPlay;
        private System.Windows.Forms.Timer timerIndexWalker;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonHideInactive;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItemUp;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItemDown;
    }
}
