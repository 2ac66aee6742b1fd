namespace EncMod
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxRS232Port = new System.Windows.Forms.ComboBox();
            this.buttonDriveConnect = new System.Windows.Forms.Button();
            this.radioButton4096 = new System.Windows.Forms.RadioButton();
            this.radioButton2048 = new System.Windows.Forms.RadioButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Port";
            // 
            // comboBoxRS232Port
            // 
            this.comboBoxRS232Port.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxRS232Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRS232Port.FormattingEnabled = true;
            this.comboBoxRS232Port.Location = new System.Drawing.Point(38, 12);
            this.comboBoxRS232Port.Name = "comboBoxRS232Port";
            this.comboBoxRS232Port.Size = new System.Drawing.Size(126, 21);
            this.comboBoxRS232Port.TabIndex = 7;
            // 
            // buttonDriveConnect
            // 
            this.buttonDriveConnect.Location = new System.Drawing.Point(9, 39);
            this.buttonDriveConnect.Name = "buttonDriveConnect";
            this.buttonDriveConnect.Size = new System.Drawing.Size(155, 26);
            this.buttonDriveConnect.TabIndex = 5;
            this.buttonDriveConnect.Text = "Connect";
            this.buttonDriveConnect.UseVisualStyleBackColor = true;
            this.buttonDriveConnect.Click += new System.EventHandler(buttonDriveConnect_Click);
            // 
            // radioButton4096
            // 
            this.radioButton4096.AutoSize = true;
            this.radioButton4096.Location = new System.Drawing.Point(9, 72);
            this.radioButton4096.Name = "radioButton4096";
            this.radioButton4096.Size = new System.Drawing.Size(77, 17);
            this.radioButton4096.TabIndex = 8;
            this.radioButton4096.Text = "4096 Lines";
            this.radioButton4096.UseVisualStyleBackColor = true;
            // 
            // radioButton2048
            // 
            this.radioButton2048.AutoSize = true;
            this.radioButton2048.Checked = true;
            this.radioButton2048.Location = new System.Drawing.Point(92, 72);
            this.radioButton2048.Name = "radioButton1";
            this.radioButton2048.Size = new System.Drawing.Size(77, 17);
            this.radioButton2048.TabIndex = 9;
            this.radioButton2048.TabStop = true;
            this.radioButton2048.Text = "2048 Lines";
            this.radioButton2048.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(9, 95);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(155, 26);
            this.buttonApply.TabIndex = 10;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(175, 138);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.radioButton2048);
            this.Controls.Add(this.radioButton4096);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboBoxRS232Port);
            this.Controls.Add(this.buttonDriveConnect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "EncMod";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxRS232Port;
        private System.Windows.Forms.Button buttonDriveConnect;
        private System.Windows.Forms.RadioButton radioButton4096;
        private System.Windows.Forms.RadioButton radioButton2048;
        private System.Windows.Forms.Button buttonApply;
    }
}
