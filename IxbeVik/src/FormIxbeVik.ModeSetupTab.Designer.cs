using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using Fenlenex.ACSModel;

namespace IxbeVik
{
    public partial class FormIxbeVik
    {
		#region Windows Form Designer generated code

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIxbeVik));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
			numericUpDownHomeOffset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
			this.labelHomeOffset.AutoSize = true;
			this.labelHomeOffset.Location = new System.Drawing.Point(86, 103);
			this.labelHomeOffset.Name = "labelHomeOffset";
			this.labelHomeOffset.Size = new System.Drawing.Size(35, 13);
			this.labelHomeOffset.TabIndex = 25;
			this.labelHomeOffset.Text = "Offset";
			this.labelHomeOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.numericUpDownHomeAccel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownHomeAccel.DecimalPlaces = 3;
			this.numericUpDownHomeAccel.Location = new System.Drawing.Point(131, 75);
			this.numericUpDownHomeAccel.Name = "numericUpDownHomeAccel";
			this.numericUpDownHomeAccel.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHomeAccel.TabIndex = 3;
			this.numericUpDownHomeAccel.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.numericUpDownHomeAccel.ValueChanged += new System.EventHandler(this.numericUpDownHomeAccel_ValueChanged);
			this.numericUpDownHomeAccel.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
			numericUpDownHomeAccel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
			this.labelHomeAccel.AutoSize = true;
			this.labelHomeAccel.Location = new System.Drawing.Point(54, 77);
			this.labelHomeAccel.Name = "labelHomeAccel";
			this.labelHomeAccel.Size = new System.Drawing.Size(67, 13);
			this.labelHomeAccel.TabIndex = 5;
			this.labelHomeAccel.Text = "Accel/Decel";
			this.labelHomeAccel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelUnitsHomeVelocityToHome.AutoSize = true;
			this.labelUnitsHomeVelocityToHome.Location = new System.Drawing.Point(216, 25);
			this.labelUnitsHomeVelocityToHome.Name = "labelUnitsHomeVelocityToHome";
			this.labelUnitsHomeVelocityToHome.Size = new System.Drawing.Size(37, 13);
			this.labelUnitsHomeVelocityToHome.TabIndex = 17;
			this.labelUnitsHomeVelocityToHome.Text = "in/sec";
			this.labelUnitsHomeVelocityToHome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelUnitsHomeOffset.AutoSize = true;
			this.labelUnitsHomeOffset.Location = new System.Drawing.Point(216, 103);
			this.labelUnitsHomeOffset.Name = "labelUnitsHomeOffset";
			this.labelUnitsHomeOffset.Size = new System.Drawing.Size(15, 13);
			this.labelUnitsHomeOffset.TabIndex = 27;
			this.labelUnitsHomeOffset.Text = "in";
			this.labelUnitsHomeOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.numericUpDownHomeVelocityToOffset.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownHomeVelocityToOffset.DecimalPlaces = 3;
			this.numericUpDownHomeVelocityToOffset.Location = new System.Drawing.Point(131, 49);
			this.numericUpDownHomeVelocityToOffset.Name = "numericUpDownHomeVelocityToOffset";
			this.numericUpDownHomeVelocityToOffset.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHomeVelocityToOffset.TabIndex = 2;
			this.numericUpDownHomeVelocityToOffset.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownHomeVelocityToOffset.ValueChanged += new System.EventHandler(this.numericUpDownHomeVToOffset_ValueChanged);
			this.numericUpDownHomeVelocityToOffset.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
			numericUpDownHomeVelocityToOffset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
			this.labelUnitsHomeVToOffset.AutoSize = true;
			this.labelUnitsHomeVToOffset.Location = new System.Drawing.Point(216, 51);
			this.labelUnitsHomeVToOffset.Name = "labelUnitsHomeVToOffset";
			this.labelUnitsHomeVToOffset.Size = new System.Drawing.Size(37, 13);
			this.labelUnitsHomeVToOffset.TabIndex = 18;
			this.labelUnitsHomeVToOffset.Text = "in/sec";
			this.labelUnitsHomeVToOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelHomeVToOffset.AutoSize = true;
			this.labelHomeVToOffset.Location = new System.Drawing.Point(34, 51);
			this.labelHomeVToOffset.Name = "labelHomeVToOffset";
			this.labelHomeVToOffset.Size = new System.Drawing.Size(87, 13);
			this.labelHomeVToOffset.TabIndex = 2;
			this.labelHomeVToOffset.Text = "Velocity to Offset";
			this.labelHomeVToOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelUnitsHomeAccel.AutoSize = true;
			this.labelUnitsHomeAccel.Location = new System.Drawing.Point(216, 77);
			this.labelUnitsHomeAccel.Name = "labelUnitsHomeAccel";
			this.labelUnitsHomeAccel.Size = new System.Drawing.Size(49, 13);
			this.labelUnitsHomeAccel.TabIndex = 19;
			this.labelUnitsHomeAccel.Text = "in/sec^2";
			this.labelUnitsHomeAccel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelHomeVelocityToHome.AutoSize = true;
			this.labelHomeVelocityToHome.Location = new System.Drawing.Point(14, 25);
			this.labelHomeVelocityToHome.Name = "labelHomeVelocityToHome";
			this.labelHomeVelocityToHome.Size = new System.Drawing.Size(107, 13);
			this.labelHomeVelocityToHome.TabIndex = 0;
			this.labelHomeVelocityToHome.Text = "Velocity to Hard Stop";
			this.labelHomeVelocityToHome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.numericUpDownHomeVelocityToHome.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownHomeVelocityToHome.DecimalPlaces = 3;
			this.numericUpDownHomeVelocityToHome.Location = new System.Drawing.Point(131, 23);
			this.numericUpDownHomeVelocityToHome.Name = "numericUpDownHomeVelocityToHome";
			this.numericUpDownHomeVelocityToHome.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHomeVelocityToHome.TabIndex = 1;
			this.numericUpDownHomeVelocityToHome.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numericUpDownHomeVelocityToHome.ValueChanged += new System.EventHandler(this.numericUpDownHomeVelocityToHome_ValueChanged);
			this.numericUpDownHomeVelocityToHome.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
			numericUpDownHomeVelocityToHome.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
			this.groupBoxHomeAdditionalSettings.Controls.Add(this.checkBoxAutoHomeOnEnable);
			this.groupBoxHomeAdditionalSettings.Controls.Add(this.checkBoxAutoHome);
			this.groupBoxHomeAdditionalSettings.Location = new System.Drawing.Point(3, 259);
			this.groupBoxHomeAdditionalSettings.Name = "groupBoxHomeAdditionalSettings";
			this.groupBoxHomeAdditionalSettings.Size = new System.Drawing.Size(298, 85);
			this.groupBoxHomeAdditionalSettings.TabIndex = 4;
			this.groupBoxHomeAdditionalSettings.TabStop = false;
			this.groupBoxHomeAdditionalSettings.Text = "Additional Settings";
			this.groupBoxHomeAdditionalSettings.Enter += new System.EventHandler(this.groupBoxHomeAdditionalSettings_Enter);
			this.checkBoxAutoHome.AutoSize = true;
			this.checkBoxAutoHome.Location = new System.Drawing.Point(15, 19);
			this.checkBoxAutoHome.Name = "checkBoxAutoHome";
			this.checkBoxAutoHome.Size = new System.Drawing.Size(184, 17);
			this.checkBoxAutoHome.TabIndex = 1;
			this.checkBoxAutoHome.Text = "Automatically Home on Power Up";
			this.checkBoxAutoHome.UseVisualStyleBackColor = true;
			this.checkBoxAutoHome.CheckedChanged += new System.EventHandler(this.checkBoxAutoHome_CheckedChanged);
			this.groupBoxHomeDirection.Controls.Add(this.radioButtonHomeDirNegative);
			this.groupBoxHomeDirection.Controls.Add(this.radioButtonHomeDirPositive);
			this.groupBoxHomeDirection.Location = new System.Drawing.Point(6, 35);
			this.groupBoxHomeDirection.Name = "groupBoxHomeDirection";
			this.groupBoxHomeDirection.Size = new System.Drawing.Size(295, 54);
			this.groupBoxHomeDirection.TabIndex = 2;
			this.groupBoxHomeDirection.TabStop = false;
			this.groupBoxHomeDirection.Text = "Direction of Motion";
			this.radioButtonHomeDirNegative.AutoSize = true;
			this.radioButtonHomeDirNegative.Checked = true;
			this.radioButtonHomeDirNegative.Location = new System.Drawing.Point(131, 20);
			this.radioButtonHomeDirNegative.Name = "radioButtonHomeDirNegative";
			this.radioButtonHomeDirNegative.Size = new System.Drawing.Size(68, 17);
			this.radioButtonHomeDirNegative.TabIndex = 2;
			this.radioButtonHomeDirNegative.TabStop = true;
			this.radioButtonHomeDirNegative.Text = "Negative";
			this.radioButtonHomeDirNegative.UseVisualStyleBackColor = true;
			this.radioButtonHomeDirNegative.CheckedChanged += new System.EventHandler(this.radioButtonHomeDirNegative_CheckedChanged);
			this.radioButtonHomeDirPositive.AutoSize = true;
			this.radioButtonHomeDirPositive.Location = new System.Drawing.Point(19, 20);
			this.radioButtonHomeDirPositive.Name = "radioButtonHomeDirPositive";
			this.radioButtonHomeDirPositive.Size = new System.Drawing.Size(62, 17);
			this.radioButtonHomeDirPositive.TabIndex = 1;
			this.radioButtonHomeDirPositive.Text = "Positive";
			this.radioButtonHomeDirPositive.UseVisualStyleBackColor = true;
			this.radioButtonHomeDirPositive.CheckedChanged += new System.EventHandler(this.radioButtonHomeDirPositive_CheckedChanged);
			this.comboBoxHomeMethod.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxHomeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHomeMethod.FormattingEnabled = true;
			this.comboBoxHomeMethod.Location = new System.Drawing.Point(71, 8);
			this.comboBoxHomeMethod.Name = "comboBoxHomeMethod";
			this.comboBoxHomeMethod.Size = new System.Drawing.Size(230, 21);
			this.comboBoxHomeMethod.TabIndex = 1;
			this.comboBoxHomeMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxHomeMethod_SelectedIndexChanged);
			this.label78.AutoSize = true;
			this.label78.Location = new System.Drawing.Point(3, 11);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(43, 13);
			this.label78.TabIndex = 4;
			this.label78.Text = "Method";
			// 
			// tabPageModeSetup
			// 
			this.tabPageModeSetup.Controls.Add(this.tabControlModeSetup);
			this.tabPageModeSetup.Location = new System.Drawing.Point(4, 25);
			this.tabPageModeSetup.Name = "tabPageModeSetup";
			this.tabPageModeSetup.Size = new System.Drawing.Size(697, 495);
			this.tabPageModeSetup.TabIndex = 10;
			this.tabPageModeSetup.Text = "Mode Setup";
			this.tabPageModeSetup.Leave += new System.EventHandler(this.tabPageModeSetup_Leave);
			// 
			// tabControlModeSetup
			// 
			this.tabControlModeSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tabControlModeSetup.ContextMenuStrip = this.contextMenuStripHelp;
			this.tabControlModeSetup.Controls.Add(this.tabPageIndexSetup);
			this.tabControlModeSetup.Controls.Add(this.tabPageAnalogPosition);
			this.tabControlModeSetup.Location = new System.Drawing.Point(3, 3);
			this.tabControlModeSetup.Name = "tabControlModeSetup";
			this.tabControlModeSetup.SelectedIndex = 0;
			this.tabControlModeSetup.ShowTabHeaders = false;
			this.tabControlModeSetup.Size = new System.Drawing.Size(691, 489);
			this.tabControlModeSetup.TabIndex = 1;
			// 
			// tabPageIndexSetup
			// 
			this.tabPageIndexSetup.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageIndexSetup.Controls.Add(this.panelModeSetupTools);
			this.tabPageIndexSetup.Controls.Add(this.panelMoveDefTableControls);
			this.tabPageIndexSetup.Controls.Add(this.groupBoxMoveDefinitions);
			this.tabPageIndexSetup.Controls.Add(this.tabControlModeSetupTop);
			this.tabPageIndexSetup.Controls.Add(this.radioButtonDigitalInputControlled);
			this.tabPageIndexSetup.Controls.Add(this.radioButtonSoftwareControlled);
			this.tabPageIndexSetup.Location = new System.Drawing.Point(4, 22);
			this.tabPageIndexSetup.Name = "tabPageIndexSetup";
			this.tabPageIndexSetup.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIndexSetup.Size = new System.Drawing.Size(683, 463);
			this.tabPageIndexSetup.TabIndex = 0;
			this.tabPageIndexSetup.Text = "Index";
			// 
			// panelModeSetupTools
			// 
			this.panelModeSetupTools.Controls.Add(this.buttonModeSetupWriteToFlash);
			this.panelModeSetupTools.Controls.Add(this.buttonLaunchIndexer);
			this.panelModeSetupTools.Controls.Add(this.checkBoxModeSetupMotionManager);
			this.panelModeSetupTools.Controls.Add(this.buttonModeSetupExecuteMove);
			this.panelModeSetupTools.Controls.Add(this.buttonModeSetupTeach);
			this.panelModeSetupTools.Location = new System.Drawing.Point(608, 138);
			this.panelModeSetupTools.Name = "panelModeSetupTools";
			this.panelModeSetupTools.Size = new System.Drawing.Size(75, 266);
			this.panelModeSetupTools.TabIndex = 82;
			// 
			// checkBoxModeSetupMotionManager
			// 
			this.checkBoxModeSetupMotionManager.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxModeSetupMotionManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.checkBoxModeSetupMotionManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxModeSetupMotionManager.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxModeSetupMotionManager.Image")));
			this.checkBoxModeSetupMotionManager.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxModeSetupMotionManager.Location = new System.Drawing.Point(0, 90);
			this.checkBoxModeSetupMotionManager.Name = "checkBoxModeSetupMotionManager";
			this.checkBoxModeSetupMotionManager.Size = new System.Drawing.Size(75, 52);
			this.checkBoxModeSetupMotionManager.TabIndex = 81;
			this.checkBoxModeSetupMotionManager.Text = "Motion Manager";
			this.checkBoxModeSetupMotionManager.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.checkBoxModeSetupMotionManager.UseVisualStyleBackColor = true;
			this.checkBoxModeSetupMotionManager.Click += new System.EventHandler(this.checkBoxModeSetupMotionManager_Click);
			// 
			// panelMoveDefTableControls
			// 
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupMoveProfile);
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupRowCut);
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupRowPaste);
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupRowCopy);
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupRowMoveDown);
			this.panelMoveDefTableControls.Controls.Add(this.buttonModeSetupRowMoveUp);
			this.panelMoveDefTableControls.Location = new System.Drawing.Point(4, 178);
			this.panelMoveDefTableControls.Name = "panelMoveDefTableControls";
			this.panelMoveDefTableControls.Size = new System.Drawing.Size(50, 266);
			this.panelMoveDefTableControls.TabIndex = 83;
			// 
			// groupBoxMoveDefinitions
			// 
			this.groupBoxMoveDefinitions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxMoveDefinitions.AutoSize = true;
			this.groupBoxMoveDefinitions.Controls.Add(this.dataGridViewModeSetupPositions);
			this.groupBoxMoveDefinitions.Location = new System.Drawing.Point(6, 119);
			this.groupBoxMoveDefinitions.Name = "groupBoxMoveDefinitions";
			this.groupBoxMoveDefinitions.Size = new System.Drawing.Size(601, 344);
			this.groupBoxMoveDefinitions.TabIndex = 82;
			this.groupBoxMoveDefinitions.TabStop = false;
			this.groupBoxMoveDefinitions.Text = "Move Definitions";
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
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewModeSetupPositions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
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
			dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewModeSetupPositions.DefaultCellStyle = dataGridViewCellStyle36;
			this.dataGridViewModeSetupPositions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridViewModeSetupPositions.Location = new System.Drawing.Point(51, 20);
			this.dataGridViewModeSetupPositions.MultiSelect = false;
			this.dataGridViewModeSetupPositions.Name = "dataGridViewModeSetupPositions";
			dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewModeSetupPositions.RowHeadersDefaultCellStyle = dataGridViewCellStyle37;
			this.dataGridViewModeSetupPositions.RowHeadersWidth = 50;
			this.dataGridViewModeSetupPositions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewModeSetupPositions.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewModeSetupPositions.Size = new System.Drawing.Size(544, 312);
			this.dataGridViewModeSetupPositions.TabIndex = 4;
			this.dataGridViewModeSetupPositions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewModeSetupPositions_CellClick);
			this.dataGridViewModeSetupPositions.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewModeSetupPositions_CellFormatting);
			this.dataGridViewModeSetupPositions.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewModeSetupPositions_CellMouseDown);
			this.dataGridViewModeSetupPositions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewModeSetupPositions_CellValueChanged);
			this.dataGridViewModeSetupPositions.CurrentCellChanged += new System.EventHandler(this.dataGridViewModeSetupPositions_CurrentCellChanged);
			this.dataGridViewModeSetupPositions.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewModeSetupPositions_DataError);
			this.dataGridViewModeSetupPositions.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewModeSetupPositions_EditingControlShowing);
			this.dataGridViewModeSetupPositions.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewModeSetupPositions_RowHeaderMouseClick);
			this.dataGridViewModeSetupPositions.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewModeSetupPositions_PreviewKeyDown);
			// 
			// dataGridViewTextBoxColumnLabel
			// 
			this.dataGridViewTextBoxColumnLabel.DataPropertyName = "Label";
			dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.dataGridViewTextBoxColumnLabel.DefaultCellStyle = dataGridViewCellStyle38;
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
			dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.dataGridViewComboBoxColumnMoveType.DefaultCellStyle = dataGridViewCellStyle39;
			this.dataGridViewComboBoxColumnMoveType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.dataGridViewComboBoxColumnMoveType.FillWeight = 216.0882F;
			this.dataGridViewComboBoxColumnMoveType.HeaderText = "Move Type";
			this.dataGridViewComboBoxColumnMoveType.Name = "dataGridViewComboBoxColumnMoveType";
			this.dataGridViewComboBoxColumnMoveType.Width = 67;
			// 
			// dataGridViewTextBoxColumnDistance
			// 
			this.dataGridViewTextBoxColumnDistance.DataPropertyName = "Distance";
			dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle40.Format = "N3";
			dataGridViewCellStyle40.NullValue = null;
			this.dataGridViewTextBoxColumnDistance.DefaultCellStyle = dataGridViewCellStyle40;
			this.dataGridViewTextBoxColumnDistance.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnDistance.HeaderText = "Position";
			this.dataGridViewTextBoxColumnDistance.Name = "dataGridViewTextBoxColumnDistance";
			this.dataGridViewTextBoxColumnDistance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnDistance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnVelocity
			// 
			this.dataGridViewTextBoxColumnVelocity.DataPropertyName = "Velocity";
			dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle41.Format = "N2";
			dataGridViewCellStyle41.NullValue = null;
			this.dataGridViewTextBoxColumnVelocity.DefaultCellStyle = dataGridViewCellStyle41;
			this.dataGridViewTextBoxColumnVelocity.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnVelocity.HeaderText = "Velocity";
			this.dataGridViewTextBoxColumnVelocity.Name = "dataGridViewTextBoxColumnVelocity";
			this.dataGridViewTextBoxColumnVelocity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnAccel
			// 
			this.dataGridViewTextBoxColumnAccel.DataPropertyName = "Accel";
			dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle42.Format = "N1";
			dataGridViewCellStyle42.NullValue = null;
			this.dataGridViewTextBoxColumnAccel.DefaultCellStyle = dataGridViewCellStyle42;
			this.dataGridViewTextBoxColumnAccel.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnAccel.HeaderText = "Accel";
			this.dataGridViewTextBoxColumnAccel.Name = "dataGridViewTextBoxColumnAccel";
			this.dataGridViewTextBoxColumnAccel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnAccel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnDecel
			// 
			this.dataGridViewTextBoxColumnDecel.DataPropertyName = "Decel";
			dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle43.Format = "N1";
			dataGridViewCellStyle43.NullValue = null;
			this.dataGridViewTextBoxColumnDecel.DefaultCellStyle = dataGridViewCellStyle43;
			this.dataGridViewTextBoxColumnDecel.FillWeight = 89.13637F;
			this.dataGridViewTextBoxColumnDecel.HeaderText = "Decel";
			this.dataGridViewTextBoxColumnDecel.Name = "dataGridViewTextBoxColumnDecel";
			this.dataGridViewTextBoxColumnDecel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumnDecel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumnForcePercent
			// 
			this.dataGridViewTextBoxColumnForcePercent.DataPropertyName = "ForcePercent";
			dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle44.Format = "N1";
			dataGridViewCellStyle44.NullValue = null;
			this.dataGridViewTextBoxColumnForcePercent.DefaultCellStyle = dataGridViewCellStyle44;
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
			this.contextMenuStripModeSetupPositions.Size = new System.Drawing.Size(195, 170);
			// 
			// toolStripMenuItemMoveUp
			// 
			this.toolStripMenuItemMoveUp.Name = "toolStripMenuItemMoveUp";
			this.toolStripMenuItemMoveUp.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemMoveUp.Text = "Move Row Up";
			this.toolStripMenuItemMoveUp.Click += new System.EventHandler(this.buttonModeSetupRowMoveUp_Click);
			// 
			// toolStripMenuItemMoveDown
			// 
			this.toolStripMenuItemMoveDown.Name = "toolStripMenuItemMoveDown";
			this.toolStripMenuItemMoveDown.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemMoveDown.Text = "Move Row Down";
			this.toolStripMenuItemMoveDown.Click += new System.EventHandler(this.buttonModeSetupRowMoveDown_Click);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemCopy.Text = "Copy Row";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.buttonModeSetupRowCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemPaste.Text = "Paste Row";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.buttonModeSetupRowPaste_Click);
			// 
			// toolStripMenuItemCut
			// 
			this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
			this.toolStripMenuItemCut.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemCut.Text = "Cut Row";
			this.toolStripMenuItemCut.Click += new System.EventHandler(this.buttonModeSetupRowCut_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(191, 6);
			// 
			// toolStripMenuItemExecuteMove
			// 
			this.toolStripMenuItemExecuteMove.Name = "toolStripMenuItemExecuteMove";
			this.toolStripMenuItemExecuteMove.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemExecuteMove.Text = "Execute Selected Move";
			this.toolStripMenuItemExecuteMove.Click += new System.EventHandler(this.toolStripMenuItemExecuteMove_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(191, 6);
			// 
			// toolStripMenuItemAddToTest
			// 
			this.toolStripMenuItemAddToTest.Name = "toolStripMenuItemAddToTest";
			this.toolStripMenuItemAddToTest.Size = new System.Drawing.Size(194, 22);
			this.toolStripMenuItemAddToTest.Text = "Add To Test Sequence";
			this.toolStripMenuItemAddToTest.Click += new System.EventHandler(this.toolStripMenuItemAddToTest_Click);
			// 
			// modeSetupRecordBindingSource
			// 
			this.modeSetupRecordBindingSource.DataSource = typeof(ModeSetupRecord);
			// 
			// tabControlModeSetupTop
			// 
			this.tabControlModeSetupTop.Controls.Add(this.tabPageModeSetupTopIndex);
			this.tabControlModeSetupTop.Controls.Add(this.tabPageModeSetupEthernet);
			this.tabControlModeSetupTop.Location = new System.Drawing.Point(0, 20);
			this.tabControlModeSetupTop.Margin = new System.Windows.Forms.Padding(1);
			this.tabControlModeSetupTop.Name = "tabControlModeSetupTop";
			this.tabControlModeSetupTop.SelectedIndex = 0;
			this.tabControlModeSetupTop.ShowTabHeaders = false;
			this.tabControlModeSetupTop.Size = new System.Drawing.Size(674, 97);
			this.tabControlModeSetupTop.TabIndex = 2;
			// 
			// tabPageModeSetupTopIndex
			// 
			this.tabPageModeSetupTopIndex.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageModeSetupTopIndex.Controls.Add(this.groupBoxSoftwareControlledSequence);
			this.tabPageModeSetupTopIndex.Controls.Add(this.groupBoxDigitalInputControlledSequence);
			this.tabPageModeSetupTopIndex.Location = new System.Drawing.Point(4, 22);
			this.tabPageModeSetupTopIndex.Name = "tabPageModeSetupTopIndex";
			this.tabPageModeSetupTopIndex.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageModeSetupTopIndex.Size = new System.Drawing.Size(666, 71);
			this.tabPageModeSetupTopIndex.TabIndex = 0;
			this.tabPageModeSetupTopIndex.Text = "Index";
			// 
			// groupBoxSoftwareControlledSequence
			// 
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.label46);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.panel11);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.comboBoxSequencerDelay);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonAddToSequences);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonResetSequences);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequenceNext);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequencePause);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequenceStop);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.checkBoxSequencerContinuous);
			this.groupBoxSoftwareControlledSequence.Controls.Add(this.buttonModeSetupSequencePlay);
			this.groupBoxSoftwareControlledSequence.Location = new System.Drawing.Point(8, 7);
			this.groupBoxSoftwareControlledSequence.Name = "groupBoxSoftwareControlledSequence";
			this.groupBoxSoftwareControlledSequence.Size = new System.Drawing.Size(407, 84);
			this.groupBoxSoftwareControlledSequence.TabIndex = 79;
			this.groupBoxSoftwareControlledSequence.TabStop = false;
			this.groupBoxSoftwareControlledSequence.Text = "Software Controlled Move Test Sequence";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(269, 10);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(64, 13);
			this.label46.TabIndex = 28;
			this.label46.Text = "Move Delay";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.textBoxSequence16);
			this.panel11.Controls.Add(this.textBoxSequence15);
			this.panel11.Controls.Add(this.textBoxSequence14);
			this.panel11.Controls.Add(this.textBoxSequence13);
			this.panel11.Controls.Add(this.textBoxSequence12);
			this.panel11.Controls.Add(this.textBoxSequence11);
			this.panel11.Controls.Add(this.textBoxSequence10);
			this.panel11.Controls.Add(this.textBoxSequence09);
			this.panel11.Controls.Add(this.textBoxSequence08);
			this.panel11.Controls.Add(this.textBoxSequence07);
			this.panel11.Controls.Add(this.textBoxSequence06);
			this.panel11.Controls.Add(this.textBoxSequence05);
			this.panel11.Controls.Add(this.textBoxSequence04);
			this.panel11.Controls.Add(this.textBoxSequence03);
			this.panel11.Controls.Add(this.textBoxSequence02);
			this.panel11.Controls.Add(this.textBoxSequence01);
			this.panel11.Location = new System.Drawing.Point(6, 51);
			this.panel11.Name = "panel11";
			this.panel11.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this.panel11.Size = new System.Drawing.Size(327, 27);
			this.panel11.TabIndex = 83;
			// 
			// textBoxSequence16
			// 
			this.textBoxSequence16.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence16.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence16.Location = new System.Drawing.Point(302, 2);
			this.textBoxSequence16.Name = "textBoxSequence16";
			this.textBoxSequence16.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence16.TabIndex = 16;
			this.textBoxSequence16.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence16.TextChanged += new System.EventHandler(this.textBoxSequence16_TextChanged);
			// 
			// contextMenuStripEmpty
			// 
			this.contextMenuStripEmpty.Name = "contextMenuStripEmpty";
			this.contextMenuStripEmpty.Size = new System.Drawing.Size(61, 4);
			// 
			// textBoxSequence15
			// 
			this.textBoxSequence15.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence15.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence15.Location = new System.Drawing.Point(282, 2);
			this.textBoxSequence15.Name = "textBoxSequence15";
			this.textBoxSequence15.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence15.TabIndex = 15;
			this.textBoxSequence15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence15.TextChanged += new System.EventHandler(this.textBoxSequence15_TextChanged);
			// 
			// textBoxSequence14
			// 
			this.textBoxSequence14.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence14.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence14.Location = new System.Drawing.Point(262, 2);
			this.textBoxSequence14.Name = "textBoxSequence14";
			this.textBoxSequence14.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence14.TabIndex = 14;
			this.textBoxSequence14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence14.TextChanged += new System.EventHandler(this.textBoxSequence14_TextChanged);
			// 
			// textBoxSequence13
			// 
			this.textBoxSequence13.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence13.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence13.Location = new System.Drawing.Point(242, 2);
			this.textBoxSequence13.Name = "textBoxSequence13";
			this.textBoxSequence13.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence13.TabIndex = 13;
			this.textBoxSequence13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence13.TextChanged += new System.EventHandler(this.textBoxSequence13_TextChanged);
			// 
			// textBoxSequence12
			// 
			this.textBoxSequence12.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence12.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence12.Location = new System.Drawing.Point(222, 2);
			this.textBoxSequence12.Name = "textBoxSequence12";
			this.textBoxSequence12.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence12.TabIndex = 12;
			this.textBoxSequence12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence12.TextChanged += new System.EventHandler(this.textBoxSequence12_TextChanged);
			// 
			// textBoxSequence11
			// 
			this.textBoxSequence11.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence11.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence11.Location = new System.Drawing.Point(202, 2);
			this.textBoxSequence11.Name = "textBoxSequence11";
			this.textBoxSequence11.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence11.TabIndex = 11;
			this.textBoxSequence11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence11.TextChanged += new System.EventHandler(this.textBoxSequence11_TextChanged);
			this.textBoxSequence11.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence10
			// 
			this.textBoxSequence10.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence10.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence10.Location = new System.Drawing.Point(182, 2);
			this.textBoxSequence10.Name = "textBoxSequence10";
			this.textBoxSequence10.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence10.TabIndex = 10;
			this.textBoxSequence10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence10.TextChanged += new System.EventHandler(this.textBoxSequence10_TextChanged);
			this.textBoxSequence10.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence09
			// 
			this.textBoxSequence09.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence09.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence09.Location = new System.Drawing.Point(162, 2);
			this.textBoxSequence09.Name = "textBoxSequence09";
			this.textBoxSequence09.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence09.TabIndex = 9;
			this.textBoxSequence09.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence09.TextChanged += new System.EventHandler(this.textBoxSequence09_TextChanged);
			this.textBoxSequence09.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence08
			// 
			this.textBoxSequence08.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence08.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence08.Location = new System.Drawing.Point(142, 2);
			this.textBoxSequence08.Name = "textBoxSequence08";
			this.textBoxSequence08.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence08.TabIndex = 8;
			this.textBoxSequence08.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence08.TextChanged += new System.EventHandler(this.textBoxSequence08_TextChanged);
			this.textBoxSequence08.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence07
			// 
			this.textBoxSequence07.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence07.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence07.Location = new System.Drawing.Point(122, 2);
			this.textBoxSequence07.Name = "textBoxSequence07";
			this.textBoxSequence07.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence07.TabIndex = 7;
			this.textBoxSequence07.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence07.TextChanged += new System.EventHandler(this.textBoxSequence07_TextChanged);
			this.textBoxSequence07.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence06
			// 
			this.textBoxSequence06.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence06.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence06.Location = new System.Drawing.Point(102, 2);
			this.textBoxSequence06.Name = "textBoxSequence06";
			this.textBoxSequence06.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence06.TabIndex = 6;
			this.textBoxSequence06.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence06.TextChanged += new System.EventHandler(this.textBoxSequence06_TextChanged);
			this.textBoxSequence06.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence05
			// 
			this.textBoxSequence05.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence05.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence05.Location = new System.Drawing.Point(82, 2);
			this.textBoxSequence05.Name = "textBoxSequence05";
			this.textBoxSequence05.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence05.TabIndex = 5;
			this.textBoxSequence05.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence05.TextChanged += new System.EventHandler(this.textBoxSequence05_TextChanged);
			this.textBoxSequence05.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence04
			// 
			this.textBoxSequence04.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence04.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence04.Location = new System.Drawing.Point(62, 2);
			this.textBoxSequence04.Name = "textBoxSequence04";
			this.textBoxSequence04.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence04.TabIndex = 4;
			this.textBoxSequence04.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence04.TextChanged += new System.EventHandler(this.textBoxSequence04_TextChanged);
			this.textBoxSequence04.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence03
			// 
			this.textBoxSequence03.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence03.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence03.Location = new System.Drawing.Point(42, 2);
			this.textBoxSequence03.Name = "textBoxSequence03";
			this.textBoxSequence03.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence03.TabIndex = 3;
			this.textBoxSequence03.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence03.TextChanged += new System.EventHandler(this.textBoxSequence03_TextChanged);
			this.textBoxSequence03.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence02
			// 
			this.textBoxSequence02.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence02.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence02.Location = new System.Drawing.Point(22, 2);
			this.textBoxSequence02.Name = "textBoxSequence02";
			this.textBoxSequence02.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence02.TabIndex = 2;
			this.textBoxSequence02.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence02.TextChanged += new System.EventHandler(this.textBoxSequence02_TextChanged);
			this.textBoxSequence02.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// textBoxSequence01
			// 
			this.textBoxSequence01.ContextMenuStrip = this.contextMenuStripEmpty;
			this.textBoxSequence01.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxSequence01.Location = new System.Drawing.Point(2, 2);
			this.textBoxSequence01.Name = "textBoxSequence01";
			this.textBoxSequence01.Size = new System.Drawing.Size(20, 20);
			this.textBoxSequence01.TabIndex = 1;
			this.textBoxSequence01.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
			this.textBoxSequence01.TextChanged += new System.EventHandler(this.textBoxSequence01_TextChanged);
			this.textBoxSequence01.Enter += new System.EventHandler(this.textBoxSelectText_OnEnter);
			// 
			// comboBoxSequencerDelay
			// 
			this.comboBoxSequencerDelay.FormattingEnabled = true;
			this.comboBoxSequencerDelay.Items.AddRange(new object[] {
            "0.0",
            "1.0",
            "2.0",
            "3.0",
            "4.0",
            "5.0"});
			this.comboBoxSequencerDelay.Location = new System.Drawing.Point(272, 26);
			this.comboBoxSequencerDelay.Name = "comboBoxSequencerDelay";
			this.comboBoxSequencerDelay.Size = new System.Drawing.Size(55, 21);
			this.comboBoxSequencerDelay.TabIndex = 17;
			this.comboBoxSequencerDelay.Text = "0.0";
			// 
			// buttonResetSequences
			// 
			this.buttonResetSequences.Location = new System.Drawing.Point(339, 20);
			this.buttonResetSequences.Name = "buttonResetSequences";
			this.buttonResetSequences.Size = new System.Drawing.Size(60, 30);
			this.buttonResetSequences.TabIndex = 23;
			this.buttonResetSequences.Text = "Reset";
			this.buttonResetSequences.UseVisualStyleBackColor = true;
			this.buttonResetSequences.Click += new System.EventHandler(this.buttonResetSequences_Click);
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
			this.groupBoxDigitalInputControlledSequence.Location = new System.Drawing.Point(419, 6);
			this.groupBoxDigitalInputControlledSequence.Name = "groupBoxDigitalInputControlledSequence";
			this.groupBoxDigitalInputControlledSequence.Size = new System.Drawing.Size(237, 84);
			this.groupBoxDigitalInputControlledSequence.TabIndex = 83;
			this.groupBoxDigitalInputControlledSequence.TabStop = false;
			this.groupBoxDigitalInputControlledSequence.Text = "Digital Input Controlled Move";
			// 
			// pictureBoxModeSetupMS1
			// 
			this.pictureBoxModeSetupMS1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS1.Clickable = true;
			this.pictureBoxModeSetupMS1.Location = new System.Drawing.Point(40, 55);
			this.pictureBoxModeSetupMS1.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxModeSetupMS1.Name = "pictureBoxModeSetupMS1";
			this.pictureBoxModeSetupMS1.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS1.State = UserControlLED.LEDState.On;
			this.pictureBoxModeSetupMS1.TabIndex = 63;
			this.pictureBoxModeSetupMS1.TabStop = false;
			this.pictureBoxModeSetupMS1.Click += new System.EventHandler(this.pictureBoxModeSetupMS1_Click);
			// 
			// userControlLEDStartMotion
			// 
			this.userControlLEDStartMotion.BackColor = System.Drawing.Color.Transparent;
			this.userControlLEDStartMotion.Clickable = true;
			this.userControlLEDStartMotion.Location = new System.Drawing.Point(5, 55);
			this.userControlLEDStartMotion.Margin = new System.Windows.Forms.Padding(4);
			this.userControlLEDStartMotion.Name = "userControlLEDStartMotion";
			this.userControlLEDStartMotion.Size = new System.Drawing.Size(20, 20);
			this.userControlLEDStartMotion.State = UserControlLED.LEDState.Off;
			this.userControlLEDStartMotion.TabIndex = 73;
			this.userControlLEDStartMotion.TabStop = false;
			// 
			// pictureBoxModeSetupMS2
			// 
			this.pictureBoxModeSetupMS2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS2.Clickable = true;
			this.pictureBoxModeSetupMS2.Location = new System.Drawing.Point(75, 55);
			this.pictureBoxModeSetupMS2.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxModeSetupMS2.Name = "pictureBoxModeSetupMS2";
			this.pictureBoxModeSetupMS2.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS2.State = UserControlLED.LEDState.Off;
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
			this.pictureBoxModeSetupMS3.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxModeSetupMS3.Name = "pictureBoxModeSetupMS3";
			this.pictureBoxModeSetupMS3.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS3.State = UserControlLED.LEDState.Off;
			this.pictureBoxModeSetupMS3.TabIndex = 65;
			this.pictureBoxModeSetupMS3.TabStop = false;
			this.pictureBoxModeSetupMS3.Click += new System.EventHandler(this.pictureBoxModeSetupMS3_Click);
			// 
			// pictureBoxModeSetupMS4
			// 
			this.pictureBoxModeSetupMS4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxModeSetupMS4.Clickable = true;
			this.pictureBoxModeSetupMS4.Location = new System.Drawing.Point(145, 55);
			this.pictureBoxModeSetupMS4.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxModeSetupMS4.Name = "pictureBoxModeSetupMS4";
			this.pictureBoxModeSetupMS4.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxModeSetupMS4.State = UserControlLED.LEDState.Off;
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
			// tabPageModeSetupEthernet
			// 
			this.tabPageModeSetupEthernet.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageModeSetupEthernet.Controls.Add(this.groupBoxEthernet);
			this.tabPageModeSetupEthernet.Location = new System.Drawing.Point(4, 22);
			this.tabPageModeSetupEthernet.Name = "tabPageModeSetupEthernet";
			this.tabPageModeSetupEthernet.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageModeSetupEthernet.Size = new System.Drawing.Size(666, 71);
			this.tabPageModeSetupEthernet.TabIndex = 1;
			this.tabPageModeSetupEthernet.Text = "Ethernet";
			// 
			// groupBoxEthernet
			// 
			this.groupBoxEthernet.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxEthernet.Controls.Add(this.labelCmdReg);
			this.groupBoxEthernet.Controls.Add(this.textBoxCmdReg);
			this.groupBoxEthernet.Controls.Add(this.label37);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetLabel);
			this.groupBoxEthernet.Controls.Add(this.label34);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetMoveType);
			this.groupBoxEthernet.Controls.Add(this.labelMoveType);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetIPIndex);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetPosition);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetVelocity);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetAccel);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetDecel);
			this.groupBoxEthernet.Controls.Add(this.textBoxEthernetForce);
			this.groupBoxEthernet.Controls.Add(this.label42);
			this.groupBoxEthernet.Controls.Add(this.label45);
			this.groupBoxEthernet.Controls.Add(this.label47);
			this.groupBoxEthernet.Controls.Add(this.label51);
			this.groupBoxEthernet.Controls.Add(this.label61);
			this.groupBoxEthernet.Location = new System.Drawing.Point(6, 6);
			this.groupBoxEthernet.Name = "groupBoxEthernet";
			this.groupBoxEthernet.Size = new System.Drawing.Size(654, 84);
			this.groupBoxEthernet.TabIndex = 87;
			this.groupBoxEthernet.TabStop = false;
			this.groupBoxEthernet.Text = "Current Move Settings";
			// 
			// labelCmdReg
			// 
			this.labelCmdReg.AutoSize = true;
			this.labelCmdReg.Location = new System.Drawing.Point(586, 20);
			this.labelCmdReg.Name = "labelCmdReg";
			this.labelCmdReg.Size = new System.Drawing.Size(54, 13);
			this.labelCmdReg.TabIndex = 56;
			this.labelCmdReg.Text = "Command";
			// 
			// textBoxCmdReg
			// 
			this.textBoxCmdReg.Location = new System.Drawing.Point(582, 39);
			this.textBoxCmdReg.Name = "textBoxCmdReg";
			this.textBoxCmdReg.ReadOnly = true;
			this.textBoxCmdReg.Size = new System.Drawing.Size(60, 20);
			this.textBoxCmdReg.TabIndex = 55;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(257, 7);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(41, 13);
			this.label37.TabIndex = 54;
			this.label37.Text = "Current";
			// 
			// textBoxEthernetLabel
			// 
			this.textBoxEthernetLabel.Location = new System.Drawing.Point(103, 40);
		}

		#endregion
	}
}
