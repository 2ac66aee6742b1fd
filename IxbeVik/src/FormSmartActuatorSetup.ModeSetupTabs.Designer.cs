using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenlenex.Application;
using Fenlenex.Model1;
using Fenlenex.Units;

namespace IxbeVik
{
	public partial class FormSmartActuatorSetup
	{
		#region Windows Form Designer generated code
		
		void InitializeComponentPart5()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			
			this.tabControlModeSetup.Controls.Add(this.tabPageAnalogPosition);
			this.tabControlModeSetup.Location = new System.Drawing.Point(3, 3);
			this.tabControlModeSetup.Name = "tabControlModeSetup";
			this.tabControlModeSetup.SelectedIndex = 0;
			this.tabControlModeSetup.ShowTabHeaders = false;
			this.tabControlModeSetup.Size = new System.Drawing.Size(691, 464);
			this.tabControlModeSetup.TabIndex = 0;
			// 
			// tabPageIndexSetup
			// 
			this.tabPageIndexSetup.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageIndexSetup.Controls.Add(this.groupBoxDigitalInputControlledSequence);
			this.tabPageIndexSetup.Controls.Add(this.radioButtonDigitalInputControlled);
			this.tabPageIndexSetup.Controls.Add(this.radioButtonSoftwareControlled);
			this.tabPageIndexSetup.Controls.Add(this.groupBoxMoveDefinitions);
			this.tabPageIndexSetup.Controls.Add(this.groupBoxSoftwareControlledSequence);
			this.tabPageIndexSetup.Location = new System.Drawing.Point(4, 22);
			this.tabPageIndexSetup.Name = "tabPageIndexSetup";
			this.tabPageIndexSetup.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIndexSetup.Size = new System.Drawing.Size(683, 438);
			this.tabPageIndexSetup.TabIndex = 0;
			this.tabPageIndexSetup.Text = "Index";
			// 
			// groupBoxDigitalInputControlledSequence
			// 
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.pictureBoxModeSetupMS1);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.userControlLEDStartMotion);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.pictureBoxModeSetupMS2);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.labelStartMotionLable);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.pictureBoxModeSetupMS3);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.pictureBoxModeSetupMS4);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.labelModeSetupMS1);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.labelModeSetupMS4);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.labelModeSetupMS2);
			this.groupBoxDigitalInputControlledSequence.Controls.Add(this.labelModeSetupMS3);
			this.groupBoxDigitalInputControlledSequence.Location = new System.Drawing.Point(486, 24);
			this.groupBoxDigitalInputControlledSequence.Name = "groupBoxDigitalInputControlledSequence";
			this.groupBoxDigitalInputControlledSequence.Size = new System.Drawing.Size(188, 84);
			this.groupBoxDigitalInputControlledSequence.TabIndex = 83;
			this.groupBoxDigitalInputControlledSequence.TabStop = false;
			this.groupBoxDigitalInputControlledSequence.Text = "Digital Input Controlled Move";
			// 
			// pictureBoxModeSetupMS1
			// 
			this.pictureBoxModeSetupMS1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS1.Clickable = true;
			this.pictureBoxModeSetupMS1.Location = new System.Drawing.Point(40, 55);
			this.pictureBoxModeSetupMS1.Name = "pictureBoxModeSetupMS1";
			this.pictureBoxModeSetupMS1.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS1.State = IxbeVik.UserControlLED.LEDState.led_on;
			this.pictureBoxModeSetupMS1.TabIndex = 63;
			this.pictureBoxModeSetupMS1.TabStop = false;
			this.pictureBoxModeSetupMS1.Click += new System.EventHandler(this.pictureBoxModeSetupMS1_Click);
			// 
			// userControlLEDStartMotion
			// 
			this.userControlLEDStartMotion.BackColor = System.Drawing.Color.Transparent;
			this.userControlLEDStartMotion.Clickable = true;
			this.userControlLEDStartMotion.Location = new System.Drawing.Point(5, 55);
			this.userControlLEDStartMotion.Name = "userControlLEDStartMotion";
			this.userControlLEDStartMotion.Size = new System.Drawing.Size(20, 20);
			this.userControlLEDStartMotion.State = IxbeVik.UserControlLED.LEDState.led_off;
			this.userControlLEDStartMotion.TabIndex = 73;
			this.userControlLEDStartMotion.TabStop = false;
			// 
			// pictureBoxModeSetupMS2
			// 
			this.pictureBoxModeSetupMS2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS2.Clickable = true;
			this.pictureBoxModeSetupMS2.Location = new System.Drawing.Point(75, 55);
			this.pictureBoxModeSetupMS2.Name = "pictureBoxModeSetupMS2";
			this.pictureBoxModeSetupMS2.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS2.State = IxbeVik.UserControlLED.LEDState.led_off;
			this.pictureBoxModeSetupMS2.TabIndex = 64;
			this.pictureBoxModeSetupMS2.TabStop = false;
			this.pictureBoxModeSetupMS2.Click += new System.EventHandler(this.pictureBoxModeSetupMS2_Click);
			// 
			// labelStartMotionLable
			// 
			this.labelStartMotionLable.AutoSize = true;
			this.labelStartMotionLable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStartMotionLable.Location = new System.Drawing.Point(2, 39);
			this.labelStartMotionLable.Name = "labelStartMotionLable";
			this.labelStartMotionLable.Size = new System.Drawing.Size(29, 13);
			this.labelStartMotionLable.TabIndex = 74;
			this.labelStartMotionLable.Text = "Start";
			// 
			// pictureBoxModeSetupMS3
			// 
			this.pictureBoxModeSetupMS3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS3.Clickable = true;
			this.pictureBoxModeSetupMS3.Location = new System.Drawing.Point(110, 55);
			this.pictureBoxModeSetupMS3.Name = "pictureBoxModeSetupMS3";
			this.pictureBoxModeSetupMS3.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS3.State = IxbeVik.UserControlLED.LEDState.led_off;
			this.pictureBoxModeSetupMS3.TabIndex = 65;
			this.pictureBoxModeSetupMS3.TabStop = false;
			this.pictureBoxModeSetupMS3.Click += new System.EventHandler(this.pictureBoxModeSetupMS3_Click);
			// 
			// pictureBoxModeSetupMS4
			// 
			this.pictureBoxModeSetupMS4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS4.Clickable = true;
			this.pictureBoxModeSetupMS4.Location = new System.Drawing.Point(145, 55);
			this.pictureBoxModeSetupMS4.Name = "pictureBoxModeSetupMS4";
			this.pictureBoxModeSetupMS4.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS4.State = IxbeVik.UserControlLED.LEDState.led_off;
			this.pictureBoxModeSetupMS4.TabIndex = 66;
			this.pictureBoxModeSetupMS4.TabStop = false;
			this.pictureBoxModeSetupMS4.Click += new System.EventHandler(this.pictureBoxModeSetupMS4_Click);
			// 
			// labelModeSetupMS1
			// 
			this.labelModeSetupMS1.AutoSize = true;
			this.labelModeSetupMS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelModeSetupMS1.Location = new System.Drawing.Point(37, 39);
			this.labelModeSetupMS1.Name = "labelModeSetupMS1";
			this.labelModeSetupMS1.Size = new System.Drawing.Size(29, 13);
			this.labelModeSetupMS1.TabIndex = 67;
			this.labelModeSetupMS1.Text = "MS1";
			// 
			// labelModeSetupMS4
			// 
			this.labelModeSetupMS4.AutoSize = true;
			this.labelModeSetupMS4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelModeSetupMS4.Location = new System.Drawing.Point(142, 39);
			this.labelModeSetupMS4.Name = "labelModeSetupMS4";
			this.labelModeSetupMS4.Size = new System.Drawing.Size(29, 13);
			this.labelModeSetupMS4.TabIndex = 70;
			this.labelModeSetupMS4.Text = "MS4";
			// 
			// labelModeSetupMS2
			// 
			this.labelModeSetupMS2.AutoSize = true;
			this.labelModeSetupMS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelModeSetupMS2.Location = new System.Drawing.Point(72, 39);
			this.labelModeSetupMS2.Name = "labelModeSetupMS2";
			this.labelModeSetupMS2.Size = new System.Drawing.Size(29, 13);
			this.labelModeSetupMS2.TabIndex = 68;
			this.labelModeSetupMS2.Text = "MS2";
			// 
			// labelModeSetupMS3
			// 
			this.labelModeSetupMS3.AutoSize = true;
			this.labelModeSetupMS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelModeSetupMS3.Location = new System.Drawing.Point(107, 39);
			this.labelModeSetupMS3.Name = "labelModeSetupMS3";
			this.labelModeSetupMS3.Size = new System.Drawing.Size(29, 13);
			this.labelModeSetupMS3.TabIndex = 69;
			this.labelModeSetupMS3.Text = "MS3";
			// 
			// radioButtonDigitalInputControlled
			// 
			this.radioButtonDigitalInputControlled.AutoSize = true;
			this.radioButtonDigitalInputControlled.Location = new System.Drawing.Point(491, 1);
			this.radioButtonDigitalInputControlled.Name = "radioButtonDigitalInputControlled";
			this.radioButtonDigitalInputControlled.Size = new System.Drawing.Size(131, 17);
			this.radioButtonDigitalInputControlled.TabIndex = 78;
			this.radioButtonDigitalInputControlled.Text = "Digital Input Controlled";
			this.radioButtonDigitalInputControlled.UseVisualStyleBackColor = true;
			this.radioButtonDigitalInputControlled.CheckedChanged += new System.EventHandler(this.radioButtonDigitalInputControlled_CheckedChanged);
			// 
			// radioButtonSoftwareControlled
			// 
			this.radioButtonSoftwareControlled.AutoSize = true;
			this.radioButtonSoftwareControlled.Checked = true;
			this.radioButtonSoftwareControlled.Location = new System.Drawing.Point(6, 1);
			this.radioButtonSoftwareControlled.Name = "radioButtonSoftwareControlled";
			this.radioButtonSoftwareControlled.Size = new System.Drawing.Size(117, 17);
			this.radioButtonSoftwareControlled.TabIndex = 77;
			this.radioButtonSoftwareControlled.TabStop = true;
			this.radioButtonSoftwareControlled.Text = "Software Controlled";
			this.radioButtonSoftwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonSoftwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonSoftwareControlled_CheckedChanged);
			// 
			// groupBoxMoveDefinitions
			// 
			this.groupBoxMoveDefinitions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxMoveDefinitions.AutoSize = true;
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupTeach);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupWriteToFlash);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupRowMoveUp);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupExecuteMove);
			this.groupBoxMoveDefinitions.Controls.Add(this.checkBoxModeSetupMotionManager);
			this.groupBoxMoveDefinitions.Controls.Add(this.dataGridViewModeSetupPositions);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupRowMoveDown);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupRowPaste);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupRowCut);
			this.groupBoxMoveDefinitions.Controls.Add(this.buttonModeSetupRowCopy);
			this.groupBoxMoveDefinitions.Location = new System.Drawing.Point(6, 114);
			this.groupBoxMoveDefinitions.Name = "groupBoxMoveDefinitions";
			this.groupBoxMoveDefinitions.Size = new System.Drawing.Size(668, 318);
			this.groupBoxMoveDefinitions.TabIndex = 82;
			this.groupBoxMoveDefinitions.TabStop = false;
			this.groupBoxMoveDefinitions.Text = "Move Definitions";
			//
			// checkBoxModeSetupMotionManager
			// 
			this.checkBoxModeSetupMotionManager.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxModeSetupMotionManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.checkBoxModeSetupMotionManager.Image = global::IxbeVik.Properties.Resources.runner2;
			this.checkBoxModeSetupMotionManager.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxModeSetupMotionManager.Location = new System.Drawing.Point(601, 136);
			this.checkBoxModeSetupMotionManager.Name = "checkBoxModeSetupMotionManager";
			this.checkBoxModeSetupMotionManager.Size = new System.Drawing.Size(61, 58);
			this.checkBoxModeSetupMotionManager.TabIndex = 81;
			this.checkBoxModeSetupMotionManager.Text = "Motion Manager";
			this.checkBoxModeSetupMotionManager.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.checkBoxModeSetupMotionManager.UseVisualStyleBackColor = true;
			this.checkBoxModeSetupMotionManager.Click += new System.EventHandler(this.checkBoxModeSetupMotionManager_Click);
			// 
			// dataGridViewModeSetupPositions
			// 
			this.dataGridViewModeSetupPositions.AllowUserToAddRows = false;
			this.dataGridViewModeSetupPositions.AllowUserToDeleteRows = false;
			this.dataGridViewModeSetupPositions.AllowUserToOrderColumns = true;
			this.dataGridViewModeSetupPositions.AllowUserToResizeRows = false;
			this.dataGridViewModeSetupPositions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.dataGridViewModeSetupPositions.AutoGenerateColumns = false;
			this.dataGridViewModeSetupPositions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewModeSetupPositions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewModeSetupPositions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewModeSetupPositions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumnLabel,
            this.dataGridViewComboBoxColumnMoveType,
            this.dataGridViewTextBoxColumnDistance,
            this.dataGridViewTextBoxColumnVelocity,
            this.dataGridViewTextBoxColumnAccel,
            this.dataGridViewTextBoxColumnDecel,
            this.dataGridViewTextBoxColumnForcePercent});
			this.dataGridViewModeSetupPositions.ContextMenuStrip = this.contextMenuStripModeSetupPositions;
			this.dataGridViewModeSetupPositions.DataSource = this.modeSetupRecordBindingSource;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewModeSetupPositions.DefaultCellStyle = dataGridViewCellStyle18;
			this.dataGridViewModeSetupPositions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridViewModeSetupPositions.Location = new System.Drawing.Point(51, 20);
			this.dataGridViewModeSetupPositions.MultiSelect = false;
			this.dataGridViewModeSetupPositions.Name = "dataGridViewModeSetupPositions";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewModeSetupPositions.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewModeSetupPositions.RowHeadersWidth = 50;
			this.dataGridViewModeSetupPositions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewModeSetupPositions.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewModeSetupPositions.Size = new System.Drawing.Size(544, 285);
			this.dataGridViewModeSetupPositions.TabIndex = 4;
			this.dataGridViewModeSetupPositions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewModeSetupPositions_CellClick);
			this.dataGridViewModeSetupPositions.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewModeSetupPositions_CellFormatting);
			this.dataGridViewModeSetupPositions.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewModeSetupPositions_CellMouseDown);
			this.dataGridViewModeSetupPositions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewModeSetupPositions_CellValueChanged);
			this.dataGridViewModeSetupPositions.CurrentCellChanged += new System.EventHandler(this.dataGridViewModeSetupPositions_CurrentCellChanged);
			this.dataGridViewModeSetupPositions.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewModeSetupPositions_DataError);
			this.dataGridViewModeSetupPositions.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewModeSetupPositions_EditingControlShowing);
			this.dataGridViewModeSetupPositions.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewModeSetupPositions_RowHeaderMouseClick);
			// 
			// dataGridViewTextBoxColumnLabel
			// 
			this.dataGridViewTextBoxColumnLabel.DataPropertyName = "Label";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.dataGridViewTextBoxColumnLabel.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumnLabel.FillWeight = 108.4844F;
			this.dataGridViewTextBoxColumnLabel.HeaderText = "Label";
			this.dataGridViewTextBoxColumnLabel.MaxInputLength = 28;
			this.dataGridViewTextBoxColumnLabel.Name = "dataGridViewTextBoxColumnLabel";
			this.dataGridViewTextBoxColumnLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewComboBoxColumnMoveType
			// 
			this.dataGridViewComboBoxColumnMoveType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewComboBoxColumnMoveType.DataPropertyName = "Type";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.dataGridViewComboBoxColumnMoveType.DefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewComboBoxColumnMoveType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.dataGridViewComboBoxColumnMoveType.FillWeight = 216.0882F;
			this.dataGridViewComboBoxColumnMoveType.HeaderText = "Move Type";
			this.dataGridViewComboBoxColumnMoveType.Name = "dataGridViewComboBoxColumnMoveType";
			this.dataGridViewComboBoxColumnMoveType.Width = 67;
			// 
			// dataGridViewTextBoxColumnDistance
			// 
			this.dataGridViewTextBoxColumnDistance.DataPropertyName = "Distance";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle12.Format = "N3";
			dataGridViewCellStyle12.NullValue = null;
			this.dataGridViewTextBoxColumnDistance.DefaultCellStyle = dataGridViewCellStyle12;
			this.dataGridViewTextBoxColumnDistance.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnDistance.HeaderText = "Distance";
			this.dataGridViewTextBoxColumnDistance.Name = "dataGridViewTextBoxColumnDistance";
			this.dataGridViewTextBoxColumnDistance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnDistance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnVelocity
			// 
			this.dataGridViewTextBoxColumnVelocity.DataPropertyName = "Velocity";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle13.Format = "N2";
			dataGridViewCellStyle13.NullValue = null;
			this.dataGridViewTextBoxColumnVelocity.DefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewTextBoxColumnVelocity.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnVelocity.HeaderText = "Velocity";
			this.dataGridViewTextBoxColumnVelocity.Name = "dataGridViewTextBoxColumnVelocity";
			this.dataGridViewTextBoxColumnVelocity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnAccel
			// 
			this.dataGridViewTextBoxColumnAccel.DataPropertyName = "Accel";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle14.Format = "N1";
			dataGridViewCellStyle14.NullValue = null;
			this.dataGridViewTextBoxColumnAccel.DefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewTextBoxColumnAccel.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnAccel.HeaderText = "Accel";
			this.dataGridViewTextBoxColumnAccel.Name = "dataGridViewTextBoxColumnAccel";
			this.dataGridViewTextBoxColumnAccel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnAccel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnDecel
			// 
			this.dataGridViewTextBoxColumnDecel.DataPropertyName = "Decel";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle15.Format = "N1";
			dataGridViewCellStyle15.NullValue = null;
			this.dataGridViewTextBoxColumnDecel.DefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridViewTextBoxColumnDecel.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnDecel.HeaderText = "Decel";
			this.dataGridViewTextBoxColumnDecel.Name = "dataGridViewTextBoxColumnDecel";
			this.dataGridViewTextBoxColumnDecel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnDecel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnForcePercent
			// 
			this.dataGridViewTextBoxColumnForcePercent.DataPropertyName = "ForcePercent";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle16.Format = "N1";
			dataGridViewCellStyle16.NullValue = null;
			this.dataGridViewTextBoxColumnForcePercent.DefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewTextBoxColumnForcePercent.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnForcePercent.HeaderText = "Force %";
			this.dataGridViewTextBoxColumnForcePercent.Name = "dataGridViewTextBoxColumnForcePercent";
			this.dataGridViewTextBoxColumnForcePercent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnForcePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// contextMenuStripModeSetupPositions
			// 
			this.contextMenuStripModeSetupPositions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMoveUp,
            this.toolStripMenuItemMoveDown,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemCut,
            this.toolStripSeparator13,
            this.toolStripMenuItemExecuteMove,
            this.toolStripSeparator15,
            this.toolStripMenuItemAddToTest});
			this.contextMenuStripModeSetupPositions.Name = "contextMenuStrip1";
			this.contextMenuStripModeSetupPositions.Size = new System.Drawing.Size(198, 170);
            //
            // toolStripMenuItemMoveUp
            // 
            this.toolStripMenuItemMoveUp.Name = "toolStripMenuItemMoveUp";
            this.toolStripMenuItemMoveUp.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemMoveUp.Text = "Move Row Up";
            this.toolStripMenuItemMoveUp.Click += new System.EventHandler(this.buttonModeSetupRowMoveUp_Click);
            // 
            // toolStripMenuItemMoveDown
            // 
            this.toolStripMenuItemMoveDown.Name = "toolStripMenuItemMoveDown";
            this.toolStripMenuItemMoveDown.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemMoveDown.Text = "Move Row Down";
            this.toolStripMenuItemMoveDown.Click += new System.EventHandler(this.buttonModeSetupRowMoveDown_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemCopy.Text = "Copy Row";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.buttonModeSetupRowCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemPaste.Text = "Paste Row";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.buttonModeSetupRowPaste_Click);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemCut.Text = "Cut Row";
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.buttonModeSetupRowCut_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(194, 6);
            // 
            // toolStripMenuItemExecuteMove
            // 
            this.toolStripMenuItemExecuteMove.Name = "toolStripMenuItemExecuteMove";
            this.toolStripMenuItemExecuteMove.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemExecuteMove.Text = "Execute Selected Move";
            this.toolStripMenuItemExecuteMove.Click += new System.EventHandler(this.toolStripMenuItemExecuteMove_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(194, 6);
            // 
            // toolStripMenuItemAddToTest
            // 
            this.toolStripMenuItemAddToTest.Name = "toolStripMenuItemAddToTest";
            this.toolStripMenuItemAddToTest.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItemAddToTest.Text = "Add To Test Sequence";
            this.toolStripMenuItemAddToTest.Click += new System.EventHandler(this.toolStripMenuItemAddToTest_Click);
			// 
			// modeSetupRecordBindingSource
			// 
			this.modeSetupRecordBindingSource.DataSource = typeof(Fenlenex.Model1.ModeSetupRecord);
			// 
			// groupBoxSoftwareControlledSequence
			// 
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence16);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonAddToSequences);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence15);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence14);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence13);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence12);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence11);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence10);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence09);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence08);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence07);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence06);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence05);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence04);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence03);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence02);
            this.groupBoxSoftwareControlledSequence.Controls.Add(this.textBoxSequence01);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonResetSequences);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequenceNext);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequencePause);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequenceStop);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.checkBoxSequencerContinuous);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequencePlay);
			this.groupBoxSoftwareControlledSequence.Location = new System.Drawing.Point(-1, 24);
			this.groupBoxSoftwareControlledSequence.Name = "groupBoxSoftwareControlledSequence";
			this.groupBoxSoftwareControlledSequence.Size = new System.Drawing.Size(481, 84);
			this.groupBoxSoftwareControlledSequence.TabIndex = 79;
			this.groupBoxSoftwareControlledSequence.TabStop = false;
			this.groupBoxSoftwareControlledSequence.Text = "Software Controlled Move Test Sequence";
            // 
            // textBoxSequence16 textbox
            // 
            this.textBoxSequence16.ContextMenuStrip = this.contextMenuStripEmpty;
            this.textBoxSequence16.Location = new System.Drawing.Point(382, 55);
            this.textBoxSequence16.Name = "textBoxSequence16";
            this.textBoxSequence16.Size = new System.Drawing.Size(25, 20);
            this.textBoxSequence16.TabIndex = 26;
            this.textBoxSequence16.TextChanged += new System.EventHandler(this.textBoxSequence16_TextChanged);
            //
            // contextMenuStripEmpty
            // 
            this.contextMenuStripEmpty.Name = "contextMenuStripEmpty";
			this.contextMenuStripEmpty.Size = new System.Drawing.Size(61, 4);
            // 
            // textBoxSequence15 textbox
            // 
            this.textBoxSequence15.ContextMenuStrip = this.contextMenuStripEmpty;
            this.textBoxSequence15.Location = new System.Drawing.Point(357, 55);
            this.textBoxSequence15.Name = "textBoxSequence15";
            this.textBoxSequence15.Size = new System.Drawing.Size(25, 20);
            this.textBoxSequence15.TabIndex = 24;
            this.textBoxSequence15.TextChanged += new System.EventHandler(this.textBoxSequence15_TextChanged);
			// 
			// textBoxSequence14 textbox
			// 
            this.textBoxSequence14.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence14.Location = new System.Drawing.Point(332, 55);
			this.textBoxSequence14.Name = "textBoxSequence14";
			this.textBoxSequence14.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence14.TabIndex = 23;
			this.textBoxSequence14.TextChanged += new System.EventHandler(this.textBoxSequence14_TextChanged);
			// 
			// textBoxSequence13 textbox
			// 
            this.textBoxSequence13.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence13.Location = new System.Drawing.Point(307, 55);
			this.textBoxSequence13.Name = "textBoxSequence13";
			this.textBoxSequence13.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence13.TabIndex = 22;
			this.textBoxSequence13.TextChanged += new System.EventHandler(this.textBoxSequence13_TextChanged);
			// 
			// textBoxSequence12 textbox
			// 
            this.textBoxSequence12.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence12.Location = new System.Drawing.Point(282, 55);
			this.textBoxSequence12.Name = "textBoxSequence12";
			this.textBoxSequence12.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence12.TabIndex = 21;
			this.textBoxSequence12.TextChanged += new System.EventHandler(this.textBoxSequence12_TextChanged);
			// 
			// textBoxSequence11 textbox
			// 
            this.textBoxSequence11.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence11.Location = new System.Drawing.Point(257, 55);
			this.textBoxSequence11.Name = "textBoxSequence11";
			this.textBoxSequence11.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence11.TabIndex = 20;
			this.textBoxSequence11.TextChanged += new System.EventHandler(this.textBoxSequence11_TextChanged);
			// 
			// textBoxSequence10 textbox
			// 
            this.textBoxSequence10.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence10.Location = new System.Drawing.Point(232, 55);
			this.textBoxSequence10.Name = "textBoxSequence10";
			this.textBoxSequence10.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence10.TabIndex = 19;
			this.textBoxSequence10.TextChanged += new System.EventHandler(this.textBoxSequence10_TextChanged);
			// 
			// textBoxSequence09 textbox
			// 
            this.textBoxSequence09.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence09.Location = new System.Drawing.Point(207, 55);
			this.textBoxSequence09.Name = "textBoxSequence09";
			this.textBoxSequence09.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence09.TabIndex = 18;
			this.textBoxSequence09.TextChanged += new System.EventHandler(this.textBoxSequence09_TextChanged);
			// 
			// textBoxSequence08 textbox
			// 
            this.textBoxSequence08.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence08.Location = new System.Drawing.Point(182, 55);
			this.textBoxSequence08.Name = "textBoxSequence08";
			this.textBoxSequence08.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence08.TabIndex = 17;
			this.textBoxSequence08.TextChanged += new System.EventHandler(this.textBoxSequence08_TextChanged);
			// 
			// textBoxSequence07 textbox
			// 
            this.textBoxSequence07.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence07.Location = new System.Drawing.Point(157, 55);
			this.textBoxSequence07.Name = "textBoxSequence07";
			this.textBoxSequence07.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence07.TabIndex = 16;
            this.textBoxSequence07.TextChanged += new System.EventHandler(this.textBoxSequence07_TextChanged);
			// 
			// textBoxSequence06 textbox
			// 
            this.textBoxSequence06.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence06.Location = new System.Drawing.Point(132, 55);
			this.textBoxSequence06.Name = "textBoxSequence06";
			this.textBoxSequence06.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence06.TabIndex = 15;
			this.textBoxSequence06.TextChanged += new System.EventHandler(this.textBoxSequence06_TextChanged);
			// 
			// textBoxSequence05 textbox
			// 
            this.textBoxSequence05.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence05.Location = new System.Drawing.Point(107, 55);
			this.textBoxSequence05.Name = "textBoxSequence05";
			this.textBoxSequence05.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence05.TabIndex = 14;
			this.textBoxSequence05.TextChanged += new System.EventHandler(this.textBoxSequence05_TextChanged);
			// 
			// textBoxSequence04 textbox
			// 
            this.textBoxSequence04.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence04.Location = new System.Drawing.Point(82, 55);
			this.textBoxSequence04.Name = "textBoxSequence04";
			this.textBoxSequence04.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence04.TabIndex = 13;
			this.textBoxSequence04.TextChanged += new System.EventHandler(this.textBoxSequence04_TextChanged);
			// 
			// textBoxSequence03 textbox
			// 
            this.textBoxSequence03.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence03.Location = new System.Drawing.Point(57, 55);
			this.textBoxSequence03.Name = "textBoxSequence03";
			this.textBoxSequence03.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence03.TabIndex = 12;
			this.textBoxSequence03.TextChanged += new System.EventHandler(this.textBoxSequence03_TextChanged);
			// 
			// textBoxSequence02 textbox
			// 
            this.textBoxSequence02.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence02.Location = new System.Drawing.Point(32, 55);
			this.textBoxSequence02.Name = "textBoxSequence02";
			this.textBoxSequence02.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence02.TabIndex = 11;
			this.textBoxSequence02.TextChanged += new System.EventHandler(this.textBoxSequence02_TextChanged);
			// 
			// textBoxSequence01 textbox
			// 
            this.textBoxSequence01.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence01.Location = new System.Drawing.Point(7, 55);
			this.textBoxSequence01.Name = "textBoxSequence01";
			this.textBoxSequence01.Size = new System.Drawing.Size(25, 20);
			this.textBoxSequence01.TabIndex = 10;
			this.textBoxSequence01.TextChanged += new System.EventHandler(this.textBoxSequence01_TextChanged);
			// 
			// buttonResetSequences
			// 
			this.buttonResetSequences.Location = new System.Drawing.Point(415, 16);
			this.buttonResetSequences.Name = "buttonResetSequences";
			this.buttonResetSequences.Size = new System.Drawing.Size(60, 30);
			this.buttonResetSequences.TabIndex = 8;
			this.buttonResetSequences.Text = "Reset";
			this.buttonResetSequences.UseVisualStyleBackColor = true;
			this.buttonResetSequences.Click += new System.EventHandler(this.buttonResetSequences_Click);
			// 
			// tabPageAnalogPosition
			// 
			this.tabPageAnalogPosition.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAnalogPosition.Controls.Add(this.buttonAnalogPositionCalibrateAnalogIO);
			this.tabPageAnalogPosition.Controls.Add(this.groupBoxAnalogPosTestAnalogPosition);
			this.tabPageAnalogPosition.Controls.Add(this.buttonAnalogPositionWriteToFlash);
			this.tabPageAnalogPosition.Controls.Add(this.radioButtonAnalogPosHardwareControlled);
			this.tabPageAnalogPosition.Controls.Add(this.radioButtonAnalogPosSoftwareControlled);
			this.tabPageAnalogPosition.Controls.Add(this.groupBoxAnalogPosAnalogPositionSetup);
			this.tabPageAnalogPosition.Location = new System.Drawing.Point(4, 22);
			this.tabPageAnalogPosition.Name = "tabPageAnalogPosition";
			this.tabPageAnalogPosition.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAnalogPosition.Size = new System.Drawing.Size(683, 438);
			this.tabPageAnalogPosition.TabIndex = 1;
			this.tabPageAnalogPosition.Text = "AnalogPos";
			// 
			// buttonAnalogPositionCalibrateAnalogIO
			// 
			this.buttonAnalogPositionCalibrateAnalogIO.Location = new System.Drawing.Point(218, 386);
			this.buttonAnalogPositionCalibrateAnalogIO.Name = "buttonAnalogPositionCalibrateAnalogIO";
			this.buttonAnalogPositionCalibrateAnalogIO.Size = new System.Drawing.Size(122, 37);
			this.buttonAnalogPositionCalibrateAnalogIO.TabIndex = 5;
			this.buttonAnalogPositionCalibrateAnalogIO.Text = "Calibrate Analog I/O";
			this.buttonAnalogPositionCalibrateAnalogIO.UseVisualStyleBackColor = true;
			this.buttonAnalogPositionCalibrateAnalogIO.Click += new System.EventHandler(this.buttonAnalogPositionCalibrateAnalogIO_Click);
			// 
			// groupBoxAnalogPosTestAnalogPosition
			// 
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.checkBoxSimulateAnalogInput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelAnalogInputCalPositionMax);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelAnalogInputCalPositionMin);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelAnalogInputCalMax);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelAnalogInputCalMin);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.label43);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.trackBarAnalogInput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.numericUpDownAnalogInput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelUnitsAnalogInput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelAnalogOutput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.trackBarAnalogOutput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.numericUpDownAnalogOutput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelUnitsAnalogOutput);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.labelUnitsModeStatusActualPosition);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.label17);
			this.groupBoxAnalogPosTestAnalogPosition.Controls.Add(this.textBoxModeStatusActualPosition);
			this.groupBoxAnalogPosTestAnalogPosition.Location = new System.Drawing.Point(6, 29);
			this.groupBoxAnalogPosTestAnalogPosition.Name = "groupBoxAnalogPosTestAnalogPosition";
			this.groupBoxAnalogPosTestAnalogPosition.Size = new System.Drawing.Size(593, 168);
			this.groupBoxAnalogPosTestAnalogPosition.TabIndex = 81;
			this.groupBoxAnalogPosTestAnalogPosition.TabStop = false;
			this.groupBoxAnalogPosTestAnalogPosition.Text = "Test Analog Position";
			// 
			// checkBoxSimulateAnalogInput
			// 
			this.checkBoxSimulateAnalogInput.AutoSize = true;
			this.checkBoxSimulateAnalogInput.Location = new System.Drawing.Point(6, 19);
			this.checkBoxSimulateAnalogInput.Name = "checkBoxSimulateAnalogInput";
			this.checkBoxSimulateAnalogInput.Size = new System.Drawing.Size(129, 17);
			this.checkBoxSimulateAnalogInput.TabIndex = 3;
			this.checkBoxSimulateAnalogInput.Text = "Simulate Analog Input";
			this.checkBoxSimulateAnalogInput.UseVisualStyleBackColor = true;
			this.checkBoxSimulateAnalogInput.CheckedChanged += new System.EventHandler(this.checkBoxSimulateAnalogInput_CheckedChanged);
			// 
			// labelAnalogInputCalPositionMax
			// 
			this.labelAnalogInputCalPositionMax.AutoSize = true;
			this.labelAnalogInputCalPositionMax.Location = new System.Drawing.Point(309, 44);
			this.labelAnalogInputCalPositionMax.Name = "labelAnalogInputCalPositionMax";
			this.labelAnalogInputCalPositionMax.Size = new System.Drawing.Size(33, 13);
			this.labelAnalogInputCalPositionMax.TabIndex = 100;
			this.labelAnalogInputCalPositionMax.Text = "3.0 in";
			// 
			// labelAnalogInputCalPositionMin
			// 
			this.labelAnalogInputCalPositionMin.AutoSize = true;
			this.labelAnalogInputCalPositionMin.Location = new System.Drawing.Point(60, 44);
			this.labelAnalogInputCalPositionMin.Name = "labelAnalogInputCalPositionMin";
			this.labelAnalogInputCalPositionMin.Size = new System.Drawing.Size(36, 13);
			this.labelAnalogInputCalPositionMin.TabIndex = 99;
			this.labelAnalogInputCalPositionMin.Text = "-1.0 in";
			// 
			// labelAnalogInputCalMax
			// 
			this.labelAnalogInputCalMax.AutoSize = true;
			this.labelAnalogInputCalMax.Location = new System.Drawing.Point(304, 146);
			this.labelAnalogInputCalMax.Name = "labelAnalogInputCalMax";
			this.labelAnalogInputCalMax.Size = new System.Drawing.Size(38, 13);
			this.labelAnalogInputCalMax.TabIndex = 98;
			this.labelAnalogInputCalMax.Text = "10.0 V";
			// 
			// labelAnalogInputCalMin
			// 
			this.labelAnalogInputCalMin.AutoSize = true;
			this.labelAnalogInputCalMin.Location = new System.Drawing.Point(60, 146);
			this.labelAnalogInputCalMin.Name = "labelAnalogInputCalMin";
			this.labelAnalogInputCalMin.Size = new System.Drawing.Size(32, 13);
			this.labelAnalogInputCalMin.TabIndex = 97;
			this.labelAnalogInputCalMin.Text = "0.0 V";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(24, 74);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(31, 13);
			this.label43.TabIndex = 96;
			this.label43.Text = "Input";
			// 
			// trackBarAnalogInput
			// 
			this.trackBarAnalogInput.Location = new System.Drawing.Point(60, 60);
			this.trackBarAnalogInput.Maximum = 100;
			this.trackBarAnalogInput.Name = "trackBarAnalogInput";
			this.trackBarAnalogInput.Size = new System.Drawing.Size(282, 45);
		this.trackBarAnalogInput.TabIndex = 93;
		this.trackBarAnalogInput.TabStop = false;
		this.trackBarAnalogInput.Value = 42;
		this.trackBarAnalogInput.Scroll += new System.EventHandler(this.trackBarAnalogInput_Scroll);
		//
		// numericUpDownAnalogInput
		// 
		this.numericUpDownAnalogInput.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.numericUpDownAnalogInput.DecimalPlaces = 3;
		this.numericUpDownAnalogInput.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
		this.numericUpDownAnalogInput.Location = new System.Drawing.Point(348, 72);
		this.numericUpDownAnalogInput.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});
		this.numericUpDownAnalogInput.Name = "numericUpDownAnalogInput";
		this.numericUpDownAnalogInput.Size = new System.Drawing.Size(61, 20);
		this.numericUpDownAnalogInput.TabIndex = 0;
		this.numericUpDownAnalogInput.Value = new decimal(new int[] {
			42,
			0,
			0,
			65536});
		this.numericUpDownAnalogInput.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInput_ValueChanged);
			// 
			// labelUnitsAnalogInput
			// 
			this.labelUnitsAnalogInput.AutoSize = true;
			this.labelUnitsAnalogInput.Location = new System.Drawing.Point(415, 74);
			this.labelUnitsAnalogInput.Name = "labelUnitsAnalogInput";
			this.labelUnitsAnalogInput.Size = new System.Drawing.Size(14, 13);
			this.labelUnitsAnalogInput.TabIndex = 95;
			this.labelUnitsAnalogInput.Text = "V";
			// 
			// labelAnalogOutput
			// 
			this.labelAnalogOutput.AutoSize = true;
			this.labelAnalogOutput.Location = new System.Drawing.Point(24, 125);
			this.labelAnalogOutput.Name = "labelAnalogOutput";
			this.labelAnalogOutput.Size = new System.Drawing.Size(39, 13);
			this.labelAnalogOutput.TabIndex = 57;
			this.labelAnalogOutput.Text = "Output";
			// 
			// trackBarAnalogOutput
			// 
			this.trackBarAnalogOutput.Location = new System.Drawing.Point(60, 111);
			this.trackBarAnalogOutput.Maximum = 100;
			this.trackBarAnalogOutput.Name = "trackBarAnalogOutput";
			this.trackBarAnalogOutput.Size = new System.Drawing.Size(282, 45);
			this.trackBarAnalogOutput.TabIndex = 54;
			this.trackBarAnalogOutput.TabStop = false;
			this.trackBarAnalogOutput.Value = 24;
			this.trackBarAnalogOutput.Scroll += new System.EventHandler(this.trackBarAnalogOutput_Scroll);
			// 
			// labelUnitsAnalogOutput
			// 
			this.labelUnitsAnalogOutput.AutoSize = true;
			this.labelUnitsAnalogOutput.Location = new System.Drawing.Point(415, 125);
			this.labelUnitsAnalogOutput.Name = "labelUnitsAnalogOutput";
			this.labelUnitsAnalogOutput.Size = new System.Drawing.Size(14, 13);
			this.labelUnitsAnalogOutput.TabIndex = 3;
			this.labelUnitsAnalogOutput.Text = "V";
			// 
			// labelUnitsModeStatusActualPosition
			// 
			this.labelUnitsModeStatusActualPosition.AutoSize = true;
			this.labelUnitsModeStatusActualPosition.Location = new System.Drawing.Point(561, 74);
			this.labelUnitsModeStatusActualPosition.Name = "labelUnitsModeStatusActualPosition";
			this.labelUnitsModeStatusActualPosition.Size = new System.Drawing.Size(15, 13);
			this.labelUnitsModeStatusActualPosition.TabIndex = 49;
			this.labelUnitsModeStatusActualPosition.Text = "in";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(444, 74);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(44, 13);
			this.label17.TabIndex = 48;
			this.label17.Text = "Position";
			// 
			// textBoxModeStatusActualPosition
			// 
			this.textBoxModeStatusActualPosition.Location = new System.Drawing.Point(494, 71);
			this.textBoxModeStatusActualPosition.Name = "textBoxModeStatusActualPosition";
			this.textBoxModeStatusActualPosition.ReadOnly = true;
			this.textBoxModeStatusActualPosition.Size = new System.Drawing.Size(61, 20);
			this.textBoxModeStatusActualPosition.TabIndex = 1;
			// 
			// radioButtonAnalogPosHardwareControlled
			// 
			this.radioButtonAnalogPosHardwareControlled.AutoSize = true;
			this.radioButtonAnalogPosHardwareControlled.Location = new System.Drawing.Point(491, 6);
			this.radioButtonAnalogPosHardwareControlled.Name = "radioButtonAnalogPosHardwareControlled";
			this.radioButtonAnalogPosHardwareControlled.Size = new System.Drawing.Size(135, 17);
			this.radioButtonAnalogPosHardwareControlled.TabIndex = 1;
			this.radioButtonAnalogPosHardwareControlled.TabStop = true;
			this.radioButtonAnalogPosHardwareControlled.Text = "Analog Input Controlled";
			this.radioButtonAnalogPosHardwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonAnalogPosHardwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonAnalogPosHardwareControlled_CheckedChanged);
			// 
			// radioButtonAnalogPosSoftwareControlled
			// 
			this.radioButtonAnalogPosSoftwareControlled.AutoSize = true;
			this.radioButtonAnalogPosSoftwareControlled.Checked = true;
			this.radioButtonAnalogPosSoftwareControlled.Location = new System.Drawing.Point(12, 6);
			this.radioButtonAnalogPosSoftwareControlled.Name = "radioButtonAnalogPosSoftwareControlled";
			this.radioButtonAnalogPosSoftwareControlled.Size = new System.Drawing.Size(117, 17);
			this.radioButtonAnalogPosSoftwareControlled.TabIndex = 0;
			this.radioButtonAnalogPosSoftwareControlled.TabStop = true;
			this.radioButtonAnalogPosSoftwareControlled.Text = "Software Controlled";
			this.radioButtonAnalogPosSoftwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonAnalogPosSoftwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonAnalogPosSoftwareControlled_CheckedChanged);
			// 
			// groupBoxAnalogPosAnalogPositionSetup
			// 
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label18);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label73);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogInputUnitsHeading);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label14);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label48);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label49);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_100);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogInputValueMin);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogInputValueMax);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_75);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogInputValueMaxUnits);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogInputValueMinUnits);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_50);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogPositionDeadbandUnits);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label15);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_25);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label41);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogInputMinUnits);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label13);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_10);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogPositionDeadband);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogPositionValueMin);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogPositionValueMax);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.labelAnalogInputMaxUnits);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.groupBoxAnalogPositionSetupMotionProfile);
			this.groupBoxAnalogPosAnalogPositionSetup.Controls.Add(this.label36);
			this.groupBoxAnalogPosAnalogPositionSetup.Location = new System.Drawing.Point(6, 203);
			this.groupBoxAnalogPosAnalogPositionSetup.Name = "groupBoxAnalogPosAnalogPositionSetup";
			this.groupBoxAnalogPosAnalogPositionSetup.Size = new System.Drawing.Size(593, 177);
			this.groupBoxAnalogPosAnalogPositionSetup.TabIndex = 38;
			this.groupBoxAnalogPosAnalogPositionSetup.TabStop = false;
			this.groupBoxAnalogPosAnalogPositionSetup.Text = "Analog Position Setup";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(366, 152);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(27, 13);
			this.label18.TabIndex = 109;
			this.label18.Text = "Fast";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label73.Location = new System.Drawing.Point(207, 20);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(52, 13);
			this.label73.TabIndex = 44;
			this.label73.Text = "Position";
			// 
			// labelAnalogInputUnitsHeading
			// 
			this.labelAnalogInputUnitsHeading.AutoSize = true;
			this.labelAnalogInputUnitsHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnalogInputUnitsHeading.Location = new System.Drawing.Point(63, 20);
			this.labelAnalogInputUnitsHeading.Name = "labelAnalogInputUnitsHeading";
			this.labelAnalogInputUnitsHeading.Size = new System.Drawing.Size(50, 13);
			this.labelAnalogInputUnitsHeading.TabIndex = 43;
			this.labelAnalogInputUnitsHeading.Text = "Voltage";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(152, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(30, 13);
			this.label14.TabIndex = 108;
			this.label14.Text = "Slow";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(175, 38);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(13, 13);
			this.label48.TabIndex = 1;
			this.label48.Text = "=";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(175, 66);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(13, 13);
			this.label49.TabIndex = 3;
			this.label49.Text = "=";
			// 
			// radioButtonUpdateInterval_100
			// 
			this.radioButtonUpdateInterval_100.AutoSize = true;
			this.radioButtonUpdateInterval_100.Location = new System.Drawing.Point(201, 152);
			this.radioButtonUpdateInterval_100.Name = "radioButtonUpdateInterval_100";
			this.radioButtonUpdateInterval_100.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_100.TabIndex = 107;
			this.radioButtonUpdateInterval_100.TabStop = true;
			this.radioButtonUpdateInterval_100.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_100.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_100_CheckedChanged);
			// 
			// numericUpDownAnalogInputValueMin
			// 
			this.numericUpDownAnalogInputValueMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogInputValueMin.DecimalPlaces = 3;
			this.numericUpDownAnalogInputValueMin.Location = new System.Drawing.Point(66, 36);
			this.numericUpDownAnalogInputValueMin.Name = "numericUpDownAnalogInputValueMin";
			this.numericUpDownAnalogInputValueMin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogInputValueMin.TabIndex = 0;
			this.numericUpDownAnalogInputValueMin.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInputValueMin_ValueChanged);
			// 
			// numericUpDownAnalogInputValueMax
			// 
			this.numericUpDownAnalogInputValueMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogInputValueMax.DecimalPlaces = 3;
			this.numericUpDownAnalogInputValueMax.Location = new System.Drawing.Point(66, 64);
			this.numericUpDownAnalogInputValueMax.Name = "numericUpDownAnalogInputValueMax";
			this.numericUpDownAnalogInputValueMax.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogInputValueMax.TabIndex = 2;
			this.numericUpDownAnalogInputValueMax.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInputValueMax_ValueChanged);
			// 
			// radioButtonUpdateInterval_75
			// 
			this.radioButtonUpdateInterval_75.AutoSize = true;
			this.radioButtonUpdateInterval_75.Location = new System.Drawing.Point(234, 152);
			this.radioButtonUpdateInterval_75.Name = "radioButtonUpdateInterval_75";
			this.radioButtonUpdateInterval_75.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_75.TabIndex = 106;
			this.radioButtonUpdateInterval_75.TabStop = true;
			this.radioButtonUpdateInterval_75.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_75.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_75_CheckedChanged);
			// 
			// labelAnalogInputValueMaxUnits
			// 
			this.labelAnalogInputValueMaxUnits.AutoSize = true;
			this.labelAnalogInputValueMaxUnits.Location = new System.Drawing.Point(296, 66);
			this.labelAnalogInputValueMaxUnits.Name = "labelAnalogInputValueMaxUnits";
			this.labelAnalogInputValueMaxUnits.Size = new System.Drawing.Size(15, 13);
			this.labelAnalogInputValueMaxUnits.TabIndex = 37;
			this.labelAnalogInputValueMaxUnits.Text = "in";
			// 
			// labelAnalogInputValueMinUnits
			// 
			this.labelAnalogInputValueMinUnits.AutoSize = true;
			this.labelAnalogInputValueMinUnits.Location = new System.Drawing.Point(296, 38);
			this.labelAnalogInputValueMinUnits.Name = "labelAnalogInputValueMinUnits";
			this.labelAnalogInputValueMinUnits.Size = new System.Drawing.Size(15, 13);
			this.labelAnalogInputValueMinUnits.TabIndex = 36;
			this.labelAnalogInputValueMinUnits.Text = "in";
			// 
			// radioButtonUpdateInterval_50
			// 
			this.radioButtonUpdateInterval_50.AutoSize = true;
			this.radioButtonUpdateInterval_50.Location = new System.Drawing.Point(267, 152);
			this.radioButtonUpdateInterval_50.Name = "radioButtonUpdateInterval_50";
			this.radioButtonUpdateInterval_50.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_50.TabIndex = 105;
			this.radioButtonUpdateInterval_50.TabStop = true;
			this.radioButtonUpdateInterval_50.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_50.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_50_CheckedChanged);
			// 
			// labelAnalogPositionDeadbandUnits
			// 
			this.labelAnalogPositionDeadbandUnits.AutoSize = true;
			this.labelAnalogPositionDeadbandUnits.Location = new System.Drawing.Point(152, 117);
			this.labelAnalogPositionDeadbandUnits.Name = "labelAnalogPositionDeadbandUnits";
			this.labelAnalogPositionDeadbandUnits.Size = new System.Drawing.Size(22, 13);
			this.labelAnalogPositionDeadbandUnits.TabIndex = 15;
			this.labelAnalogPositionDeadbandUnits.Text = "mV";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(31, 38);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 13);
			this.label15.TabIndex = 4;
			this.label15.Text = "Min";
			// 
			// radioButtonUpdateInterval_25
			// 
			this.radioButtonUpdateInterval_25.AutoSize = true;
			this.radioButtonUpdateInterval_25.Location = new System.Drawing.Point(300, 152);
			this.radioButtonUpdateInterval_25.Name = "radioButtonUpdateInterval_25";
			this.radioButtonUpdateInterval_25.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_25.TabIndex = 104;
			this.radioButtonUpdateInterval_25.TabStop = true;
			this.radioButtonUpdateInterval_25.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_25.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_25_CheckedChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(6, 117);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(57, 13);
			this.label41.TabIndex = 14;
			this.label41.Text = "Deadband";
			// 
			// labelAnalogInputMinUnits
			// 
			this.labelAnalogInputMinUnits.AutoSize = true;
			this.labelAnalogInputMinUnits.Location = new System.Drawing.Point(152, 38);
			this.labelAnalogInputMinUnits.Name = "labelAnalogInputMinUnits";
			this.labelAnalogInputMinUnits.Size = new System.Drawing.Size(14, 13);
			this.labelAnalogInputMinUnits.TabIndex = 5;
			this.labelAnalogInputMinUnits.Text = "V";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 152);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(114, 13);
			this.label13.TabIndex = 103;
			this.label13.Text = "Position Update Rate: ";
			// 
			// radioButtonUpdateInterval_10
			// 
			this.radioButtonUpdateInterval_10.AutoSize = true;
			this.radioButtonUpdateInterval_10.Location = new System.Drawing.Point(333, 152);
			this.radioButtonUpdateInterval_10.Name = "radioButtonUpdateInterval_10";
			this.radioButtonUpdateInterval_10.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_10.TabIndex = 102;
			this.radioButtonUpdateInterval_10.TabStop = true;
		}

		#endregion
	}
}
