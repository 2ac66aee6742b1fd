namespace IxbeVik
{
    partial class ControlIndexerItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTableElement = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPosIndex = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNextItemIdx = new System.Windows.Forms.ComboBox();
            this.comboBoxMilliseconds = new System.Windows.Forms.ComboBox();
            this.labelMilliseconds = new System.Windows.Forms.Label();
            this.labelInputs = new System.Windows.Forms.Label();
            this.panelColorI1 = new System.Windows.Forms.Panel();
            this.panelColorI2 = new System.Windows.Forms.Panel();
            this.panelColorI3 = new System.Windows.Forms.Panel();
            this.panelColorI4 = new System.Windows.Forms.Panel();
            this.panelColorI6 = new System.Windows.Forms.Panel();
            this.panelColorI5 = new System.Windows.Forms.Panel();
            this.panelColorI7 = new System.Windows.Forms.Panel();
            this.panelColorI8 = new System.Windows.Forms.Panel();
            this.labelEntryPoint = new System.Windows.Forms.Label();
            this.panelColorI6.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTableElement
            // 
            this.labelTableElement.BackColor = System.Drawing.SystemColors.ControlDark;
            this.labelTableElement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTableElement.Location = new System.Drawing.Point(3, 20);
            this.labelTableElement.Name = "labelTableElement";
            this.labelTableElement.Size = new System.Drawing.Size(71, 21);
            this.labelTableElement.TabIndex = 0;
            this.labelTableElement.Text = "Element: 16";
            this.labelTableElement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTableElement.Click += new System.EventHandler(this.labelTableElement_Click);
            this.labelTableElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlIndexerItem_MouseUp);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(76, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Move Definition:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlIndexerItem_MouseUp);
            // 
            // comboBoxPosIndex
            // 
            this.comboBoxPosIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosIndex.FormattingEnabled = true;
            this.comboBoxPosIndex.Location = new System.Drawing.Point(159, 19);
            this.comboBoxPosIndex.Name = "comboBoxPosIndex";
            this.comboBoxPosIndex.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPosIndex.TabIndex = 2;
            this.comboBoxPosIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosIndex_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(286, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "Next Element:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlIndexerItem_MouseUp);
            // 
            // comboBoxNextItemIdx
            // 
            this.comboBoxNextItemIdx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNextItemIdx.FormattingEnabled = true;
            this.comboBoxNextItemIdx.Location = new System.Drawing.Point(358, 19);
            this.comboBoxNextItemIdx.Name = "comboBoxNextItemIdx";
            this.comboBoxNextItemIdx.Size = new System.Drawing.Size(87, 21);
            this.comboBoxNextItemIdx.TabIndex = 4;
            this.comboBoxNextItemIdx.SelectedIndexChanged += new System.EventHandler(this.comboBoxNextItemIdx_SelectedIndexChanged);
            // 
            // comboBoxMilliseconds
            // 
            this.comboBoxMilliseconds.FormattingEnabled = true;
            this.comboBoxMilliseconds.Location = new System.Drawing.Point(534, 18);
            this.comboBoxMilliseconds.Name = "comboBoxMilliseconds";
            this.comboBoxMilliseconds.Size = new System.Drawing.Size(57, 21);
            this.comboBoxMilliseconds.TabIndex = 6;
            this.comboBoxMilliseconds.Text = "10000";
            this.comboBoxMilliseconds.TextChanged += new System.EventHandler(this.comboBoxMinCycles_TextChanged);
            // 
            // labelMilliseconds
            // 
            this.labelMilliseconds.Location = new System.Drawing.Point(451, 12);
            this.labelMilliseconds.Name = "labelMilliseconds";
            this.labelMilliseconds.Size = new System.Drawing.Size(86, 32);
            this.labelMilliseconds.TabIndex = 5;
            this.labelMilliseconds.Text = "Dwell Milliseconds:";
            this.labelMilliseconds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMilliseconds.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlIndexerItem_MouseUp);
            // 
            // labelInputs
            // 
            this.labelInputs.AutoSize = true;
            this.labelInputs.Location = new System.Drawing.Point(3, 7);
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.Size = new System.Drawing.Size(58, 13);
            this.labelInputs.TabIndex = 7;
            this.labelInputs.Text = "labelInputs";
            // 
            // panelColorI1
            // 
            this.panelColorI1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI1.Location = new System.Drawing.Point(651, 0);
            this.panelColorI1.Name = "panelColorI1";
            this.panelColorI1.Size = new System.Drawing.Size(8, 47);
            this.panelColorI1.TabIndex = 8;
            // 
            // panelColorI2
            // 
            this.panelColorI2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI2.Location = new System.Drawing.Point(643, 0);
            this.panelColorI2.Name = "panelColorI2";
            this.panelColorI2.Size = new System.Drawing.Size(8, 47);
            this.panelColorI2.TabIndex = 9;
            // 
            // panelColorI3
            // 
            this.panelColorI3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI3.Location = new System.Drawing.Point(635, 0);
            this.panelColorI3.Name = "panelColorI3";
            this.panelColorI3.Size = new System.Drawing.Size(8, 47);
            this.panelColorI3.TabIndex = 10;
            // 
            // panelColorI4
            // 
            this.panelColorI4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI4.Location = new System.Drawing.Point(627, 0);
            this.panelColorI4.Name = "panelColorI4";
            this.panelColorI4.Size = new System.Drawing.Size(8, 47);
            this.panelColorI4.TabIndex = 11;
            // 
            // panelColorI6
            // 
            this.panelColorI6.Controls.Add(this.panelColorI5);
            this.panelColorI6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI6.Location = new System.Drawing.Point(613, 0);
            this.panelColorI6.Name = "panelColorI6";
            this.panelColorI6.Size = new System.Drawing.Size(14, 47);
            this.panelColorI6.TabIndex = 12;
            // 
            // panelColorI5
            // 
            this.panelColorI5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI5.Location = new System.Drawing.Point(6, 0);
            this.panelColorI5.Name = "panelColorI5";
            this.panelColorI5.Size = new System.Drawing.Size(8, 47);
            this.panelColorI5.TabIndex = 12;
            // 
            // panelColorI7
            // 
            this.panelColorI7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI7.Location = new System.Drawing.Point(605, 0);
            this.panelColorI7.Name = "panelColorI7";
            this.panelColorI7.Size = new System.Drawing.Size(8, 47);
            this.panelColorI7.TabIndex = 13;
            // 
            // panelColorI8
            // 
            this.panelColorI8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelColorI8.Location = new System.Drawing.Point(597, 0);
            this.panelColorI8.Name = "panelColorI8";
            this.panelColorI8.Size = new System.Drawing.Size(8, 47);
            this.panelColorI8.TabIndex = 14;
            // 
            // labelEntryPoint
            // 
            this.labelEntryPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntryPoint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelEntryPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEntryPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEntryPoint.Location = new System.Drawing.Point(159, 0);
            this.labelEntryPoint.Name = "labelEntryPoint";
            this.labelEntryPoint.Size = new System.Drawing.Size(270, 18);
            this.labelEntryPoint.TabIndex = 15;
            this.labelEntryPoint.Text = "Digital Input Entry Point: 1";
            this.labelEntryPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ControlIndexerItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.comboBoxPosIndex);
            this.Controls.Add(this.panelColorI8);
            this.Controls.Add(this.panelColorI7);
            this.Controls.Add(this.panelColorI6);
            this.Controls.Add(this.panelColorI4);
            this.Controls.Add(this.panelColorI3);
            this.Controls.Add(this.panelColorI2);
            this.Controls.Add(this.comboBoxMilliseconds);
            this.Controls.Add(this.panelColorI1);
            this.Controls.Add(this.labelInputs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxNextItemIdx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTableElement);
            this.Controls.Add(this.labelEntryPoint);
            this.Controls.Add(this.labelMilliseconds);
            this.MinimumSize = new System.Drawing.Size(0, 37);
            this.Name = "ControlIndexerItem";
            this.Size = new System.Drawing.Size(659, 47);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlIndexerItem_MouseUp);
            this.panelColorI6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTableElement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPosIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxNextItemIdx;
        private System.Windows.Forms.ComboBox comboBoxMilliseconds;
        private System.Windows.Forms.Label labelMilliseconds;
        private System.Windows.Forms.Label labelInputs;
        private System.Windows.Forms.Panel panelColorI1;
        private System.Windows.Forms.Panel panelColorI2;
        private System.Windows.Forms.Panel panelColorI3;
        private System.Windows.Forms.Panel panelColorI4;
        private System.Windows.Forms.Panel panelColorI6;
        private System.Windows.Forms.Panel panelColorI5;
        private System.Windows.Forms.Panel panelColorI7;
        private System.Windows.Forms.Panel panelColorI8;
        private System.Windows.Forms.Label labelEntryPoint;
    }
}
