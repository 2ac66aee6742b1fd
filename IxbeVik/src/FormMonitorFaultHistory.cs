/*
 * Shows fault records in a read-only grid inside a fixed-size window. The constructor builds the
 * controls, then binds a list of four fixed records to the grid. When the user closes the window
 * it is only hidden, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxbeVik
{
    public class FormMonitorFaultHistory : Form
    {
        private IContainer components;
        private DataGridView dataGridViewFaultHistory;
        private Button buttonClearHistory;
        
        /// <summary>
        /// Serves directly as the grid's data source; the grid builds its columns from the record
        /// type's public properties.
        /// </summary>
        private readonly List<FaultHistoryRecord> _faultHistory = new List<FaultHistoryRecord>();
        public FormMonitorFaultHistory()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the grid.
            BindData();
        }

        private void BindData()
        {
            _faultHistory.Add(new FaultHistoryRecord("Position Error", "5/13/2010 09:55am"));
            _faultHistory.Add(new FaultHistoryRecord("Overcurrent", "5/13/2010 10:55am"));
            _faultHistory.Add(new FaultHistoryRecord("Drive Over Temp", "5/13/2010 12:55am"));
            _faultHistory.Add(new FaultHistoryRecord("Acceleration Limit", "5/13/2010 12:55pm"));
            // A List<T> raises no change notifications, so later additions or removals stay out of
            // the grid until DataSource is reassigned.
            dataGridViewFaultHistory.DataSource = _faultHistory;
        }

        private static void buttonClearHistory_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Fault History clearing not yet implemented.", "ToDo:");
        }

        /// <summary>
        /// Cancelling the close and hiding keeps this instance alive, so the same window can be
        /// shown again rather than disposed.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the application exiting, go ahead without being
            // cancelled.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Visible = false;
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Frees the components container only when disposing is true, which means an explicit
        /// Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, so the window opens at whatever Location the caller sets.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonitorFaultHistory));
            this.dataGridViewFaultHistory = new System.Windows.Forms.DataGridView();
            this.buttonClearHistory = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaultHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewFaultHistory
            // 
            this.dataGridViewFaultHistory.AllowUserToAddRows = false;
            this.dataGridViewFaultHistory.AllowUserToDeleteRows = false;
            this.dataGridViewFaultHistory.AllowUserToOrderColumns = true;
            this.dataGridViewFaultHistory.AllowUserToResizeRows = false;
            this.dataGridViewFaultHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFaultHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFaultHistory.Location = new System.Drawing.Point(13, 13);
            this.dataGridViewFaultHistory.Name = "dataGridViewFaultHistory";
            this.dataGridViewFaultHistory.ReadOnly = true;
            this.dataGridViewFaultHistory.Size = new System.Drawing.Size(632, 122);
            this.dataGridViewFaultHistory.TabIndex = 0;
            // 
            // buttonClearHistory
            // 
            this.buttonClearHistory.Location = new System.Drawing.Point(570, 141);
            this.buttonClearHistory.Name = "buttonClearHistory";
            this.buttonClearHistory.Size = new System.Drawing.Size(75, 23);
            this.buttonClearHistory.TabIndex = 1;
            this.buttonClearHistory.Text = "Clear History";
            this.buttonClearHistory.UseVisualStyleBackColor = true;
            this.buttonClearHistory.Click += new System.EventHandler(buttonClearHistory_Click);
            // 
            // FormMonitorFaultHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 171);
            this.Controls.Add(this.buttonClearHistory);
            this.Controls.Add(this.dataGridViewFaultHistory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMonitorFaultHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fault History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaultHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
