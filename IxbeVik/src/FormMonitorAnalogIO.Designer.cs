namespace IxbeVik
{
    partial class FormMonitorAnalogIO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonitorAnalogIO));
            this.labelAnalogInput1 = new System.Windows.Forms.Label();
            this.labelAnalogOutput1 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput1 = new System.Windows.Forms.TextBox();
            this.trackBarAnalogOutput1 = new System.Windows.Forms.TrackBar();
            this.labelUnitsAnalogInput1 = new System.Windows.Forms.Label();
            this.labelUnitsAnalogOutput1 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogOutput1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogOutput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutput1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAnalogInput1
            // 
            this.labelAnalogInput1.AutoSize = true;
            this.labelAnalogInput1.Location = new System.Drawing.Point(13, 13);
            this.labelAnalogInput1.Name = "labelAnalogInput1";
            this.labelAnalogInput1.Size = new System.Drawing.Size(40, 13);
            this.labelAnalogInput1.TabIndex = 0;
            this.labelAnalogInput1.Text = "Input 1";
            // 
            // labelAnalogOutput1
            // 
            this.labelAnalogOutput1.AutoSize = true;
            this.labelAnalogOutput1.Location = new System.Drawing.Point(12, 38);
            this.labelAnalogOutput1.Name = "labelAnalogOutput1";
            this.labelAnalogOutput1.Size = new System.Drawing.Size(48, 13);
            this.labelAnalogOutput1.TabIndex = 1;
            this.labelAnalogOutput1.Text = "Output 1";
            // 
            // textBoxAnalogInput1
            // 
            this.textBoxAnalogInput1.Enabled = false;
            this.textBoxAnalogInput1.Location = new System.Drawing.Point(66, 10);
            this.textBoxAnalogInput1.Name = "textBoxAnalogInput1";
            this.textBoxAnalogInput1.Size = new System.Drawing.Size(100, 20);
            this.textBoxAnalogInput1.TabIndex = 3;
            // 
            // trackBarAnalogOutput1
            // 
            this.trackBarAnalogOutput1.Location = new System.Drawing.Point(66, 61);
            this.trackBarAnalogOutput1.Maximum = 100;
            this.trackBarAnalogOutput1.Name = "trackBarAnalogOutput1";
            this.trackBarAnalogOutput1.Size = new System.Drawing.Size(184, 45);
            this.trackBarAnalogOutput1.TabIndex = 4;
            this.trackBarAnalogOutput1.Value = 4;
            this.trackBarAnalogOutput1.Scroll += new System.EventHandler(this.trackBarAnalogOutput1_Scroll);
            // 
            // labelUnitsAnalogInput1
            // 
            this.labelUnitsAnalogInput1.AutoSize = true;
            this.labelUnitsAnalogInput1.Location = new System.Drawing.Point(172, 13);
            this.labelUnitsAnalogInput1.Name = "labelUnitsAnalogInput1";
            this.labelUnitsAnalogInput1.Size = new System.Drawing.Size(24, 13);
            this.labelUnitsAnalogInput1.TabIndex = 5;
            this.labelUnitsAnalogInput1.Text = "volt";
            // 
            // labelUnitsAnalogOutput1
            // 
            this.labelUnitsAnalogOutput1.AutoSize = true;
            this.labelUnitsAnalogOutput1.Location = new System.Drawing.Point(172, 38);
            this.labelUnitsAnalogOutput1.Name = "labelUnitsAnalogOutput1";
            this.labelUnitsAnalogOutput1.Size = new System.Drawing.Size(24, 13);
            this.labelUnitsAnalogOutput1.TabIndex = 6;
            this.labelUnitsAnalogOutput1.Text = "volt";
            // 
            // numericUpDownAnalogOutput1
            // 
            this.numericUpDownAnalogOutput1.DecimalPlaces = 3;
            this.numericUpDownAnalogOutput1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownAnalogOutput1.Location = new System.Drawing.Point(67, 35);
            this.numericUpDownAnalogOutput1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogOutput1.Name = "numericUpDownAnalogOutput1";
            this.numericUpDownAnalogOutput1.Size = new System.Drawing.Size(99, 20);
            this.numericUpDownAnalogOutput1.TabIndex = 7;
            this.numericUpDownAnalogOutput1.ValueChanged += new System.EventHandler(this.numericUpDownAnalogOutput1_ValueChanged);
            // 
            // FormAnalogIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 124);
            this.Controls.Add(this.numericUpDownAnalogOutput1);
            this.Controls.Add(this.labelUnitsAnalogOutput1);
            this.Controls.Add(this.labelUnitsAnalogInput1);
            this.Controls.Add(this.trackBarAnalogOutput1);
            this.Controls.Add(this.textBoxAnalogInput1);
            this.Controls.Add(this.labelAnalogOutput1);
            this.Controls.Add(this.labelAnalogInput1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnalogIO";
            this.Text = "Analog I/O";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogOutput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutput1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAnalogInput1;
        private System.Windows.Forms.Label labelAnalogOutput1;
        private System.Windows.Forms.TextBox textBoxAnalogInput1;
        private System.Windows.Forms.TrackBar trackBarAnalogOutput1;
        private System.Windows.Forms.Label labelUnitsAnalogInput1;
        private System.Windows.Forms.Label labelUnitsAnalogOutput1;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutput1;
    }
}
