/*
 * Shows four fixed diagram images, one per tab, and lets a caller bring one to the front by
 * passing a ControlServoLoopDiagram value that is used directly as the tab index.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IxbeVik
{
    public class ControlServoLoopDiagrams : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabPage tabPageControlLoop;
        private System.Windows.Forms.TabPage tabPageCurrentLoop;
        private System.Windows.Forms.PictureBox pictureBoxCurrentLoop;
        private System.Windows.Forms.TabPage tabPageVelocityLoop;
        private System.Windows.Forms.PictureBox pictureBoxVelocityLoop;
        private System.Windows.Forms.TabPage tabPagePositionLoop;
        private System.Windows.Forms.PictureBox pictureBoxPositionLoop;
        private System.Windows.Forms.TabControl tabControlLoops;
        private System.Windows.Forms.PictureBox pictureBoxControlLoop;

        public ControlServoLoopDiagrams()
        {
            InitializeComponent();
        }

        public void SetDiagram(ControlServoLoopDiagram diagram)
        {
            // The enum value is cast straight to a tab index, so its numbers must follow the
            // Controls.Add order in InitializeComponent: 0 Position, 1 Velocity, 2 Current, 3
            // Control.
            tabControlLoops.SelectedIndex = (int)diagram;
            // Repaints the tab control at once rather than waiting for the next paint message.
            tabControlLoops.Refresh();
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabPageControlLoop = new System.Windows.Forms.TabPage();
            this.pictureBoxControlLoop = new System.Windows.Forms.PictureBox();
            this.tabPageCurrentLoop = new System.Windows.Forms.TabPage();
            this.pictureBoxCurrentLoop = new System.Windows.Forms.PictureBox();
            this.tabPageVelocityLoop = new System.Windows.Forms.TabPage();
            this.pictureBoxVelocityLoop = new System.Windows.Forms.PictureBox();
            this.tabPagePositionLoop = new System.Windows.Forms.TabPage();
            this.pictureBoxPositionLoop = new System.Windows.Forms.PictureBox();
            this.tabControlLoops = new System.Windows.Forms.TabControl();
            this.tabPageControlLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlLoop)).BeginInit();
            this.tabPageCurrentLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentLoop)).BeginInit();
            this.tabPageVelocityLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVelocityLoop)).BeginInit();
            this.tabPagePositionLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPositionLoop)).BeginInit();
            this.tabControlLoops.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageControlLoop
            // 
            this.tabPageControlLoop.AutoScroll = true;
            this.tabPageControlLoop.Controls.Add(this.pictureBoxControlLoop);
            this.tabPageControlLoop.Location = new System.Drawing.Point(4, 22);
            this.tabPageControlLoop.Name = "tabPageControlLoop";
            this.tabPageControlLoop.Size = new System.Drawing.Size(567, 397);
            this.tabPageControlLoop.TabIndex = 3;
            this.tabPageControlLoop.Text = "Control Loop";
            this.tabPageControlLoop.UseVisualStyleBackColor = true;
            // 
            // pictureBoxControlLoop
            // 
            this.pictureBoxControlLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxControlLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxControlLoop.Image = global::IxbeVik.Properties.Resources.ControlLoop_ACS_Servo;
            this.pictureBoxControlLoop.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxControlLoop.Name = "pictureBoxControlLoop";
            this.pictureBoxControlLoop.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxControlLoop.Size = new System.Drawing.Size(567, 397);
            this.pictureBoxControlLoop.TabIndex = 3;
            this.pictureBoxControlLoop.TabStop = false;
            // 
            // tabPageCurrentLoop
            // 
            this.tabPageCurrentLoop.AutoScroll = true;
            this.tabPageCurrentLoop.Controls.Add(this.pictureBoxCurrentLoop);
            this.tabPageCurrentLoop.Location = new System.Drawing.Point(4, 22);
            this.tabPageCurrentLoop.Name = "tabPageCurrentLoop";
            this.tabPageCurrentLoop.Size = new System.Drawing.Size(567, 397);
            this.tabPageCurrentLoop.TabIndex = 2;
            this.tabPageCurrentLoop.Text = "Current Loop";
            this.tabPageCurrentLoop.UseVisualStyleBackColor = true;
            // 
            // pictureBoxCurrentLoop
            // 
            this.pictureBoxCurrentLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxCurrentLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCurrentLoop.Image = global::IxbeVik.Properties.Resources.CurrentLoop_ACS_Servo;
            this.pictureBoxCurrentLoop.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCurrentLoop.Name = "pictureBoxCurrentLoop";
            this.pictureBoxCurrentLoop.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxCurrentLoop.Size = new System.Drawing.Size(567, 397);
            this.pictureBoxCurrentLoop.TabIndex = 2;
            this.pictureBoxCurrentLoop.TabStop = false;
            // 
            // tabPageVelocityLoop
            // 
            this.tabPageVelocityLoop.AutoScroll = true;
            this.tabPageVelocityLoop.Controls.Add(this.pictureBoxVelocityLoop);
            this.tabPageVelocityLoop.Location = new System.Drawing.Point(4, 22);
            this.tabPageVelocityLoop.Name = "tabPageVelocityLoop";
            this.tabPageVelocityLoop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVelocityLoop.Size = new System.Drawing.Size(567, 397);
            this.tabPageVelocityLoop.TabIndex = 1;
            this.tabPageVelocityLoop.Text = "Velocity Loop";
            this.tabPageVelocityLoop.UseVisualStyleBackColor = true;
            // 
            // pictureBoxVelocityLoop
            // 
            this.pictureBoxVelocityLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxVelocityLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVelocityLoop.Image = global::IxbeVik.Properties.Resources.VelocityLoop_ACS_Servo;
            this.pictureBoxVelocityLoop.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxVelocityLoop.Name = "pictureBoxVelocityLoop";
            this.pictureBoxVelocityLoop.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxVelocityLoop.Size = new System.Drawing.Size(561, 391);
            this.pictureBoxVelocityLoop.TabIndex = 1;
            this.pictureBoxVelocityLoop.TabStop = false;
            // 
            // tabPagePositionLoop
            // 
            this.tabPagePositionLoop.AutoScroll = true;
            this.tabPagePositionLoop.Controls.Add(this.pictureBoxPositionLoop);
            this.tabPagePositionLoop.Location = new System.Drawing.Point(4, 22);
            this.tabPagePositionLoop.Name = "tabPagePositionLoop";
            this.tabPagePositionLoop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositionLoop.Size = new System.Drawing.Size(567, 397);
            this.tabPagePositionLoop.TabIndex = 0;
            this.tabPagePositionLoop.Text = "Position Loop";
            this.tabPagePositionLoop.UseVisualStyleBackColor = true;
            // 
            // pictureBoxPositionLoop
            // 
            this.pictureBoxPositionLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxPositionLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPositionLoop.Image = global::IxbeVik.Properties.Resources.PositionLoop_ACS_Servo;
            this.pictureBoxPositionLoop.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxPositionLoop.Name = "pictureBoxPositionLoop";
            this.pictureBoxPositionLoop.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxPositionLoop.Size = new System.Drawing.Size(561, 391);
            this.pictureBoxPositionLoop.TabIndex = 0;
            this.pictureBoxPositionLoop.TabStop = false;
            // 
            // tabControlLoops
            // 
            this.tabControlLoops.Controls.Add(this.tabPagePositionLoop);
            this.tabControlLoops.Controls.Add(this.tabPageVelocityLoop);
            this.tabControlLoops.Controls.Add(this.tabPageCurrentLoop);
            this.tabControlLoops.Controls.Add(this.tabPageControlLoop);
            this.tabControlLoops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLoops.Location = new System.Drawing.Point(0, 0);
            this.tabControlLoops.Name = "tabControlLoops";
            this.tabControlLoops.SelectedIndex = 0;
            this.tabControlLoops.Size = new System.Drawing.Size(575, 423);
            this.tabControlLoops.TabIndex = 0;
            // 
            // ControlServoLoopDiagrams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLoops);
            this.Name = "ControlServoLoopDiagrams";
            this.Size = new System.Drawing.Size(575, 423);
            this.tabPageControlLoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxControlLoop)).EndInit();
            this.tabPageCurrentLoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentLoop)).EndInit();
            this.tabPageVelocityLoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVelocityLoop)).EndInit();
            this.tabPagePositionLoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPositionLoop)).EndInit();
            this.tabControlLoops.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
