/*
 * Shows a message in a read-only dialog with buttons to close it, open the Logs data folder, or
 * email a problem report; clicking a link in the message also emails the report.
 */
using System;
using System.Windows.Forms;

namespace IxbeVik
{
    public class FormReportProblem : Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Button buttonShowLogFiles;
        private RichTextBox richTextBoxMessage;
        private Button buttonEMailProblemReport;

        public string Message { get; set; }
        public string Title { get; set; }
        public FormReportProblem(string message, string title)
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, which sets its own Text and would otherwise replace
            // this title.
            this.Text = title;

            this.richTextBoxMessage.Text = message;
        }

        private void buttonShowLogFiles_Click(object sender, EventArgs e)
        {
            this.ShowLogFiles();
        }

        public void ShowLogFiles()
        {
            // Process.Start on a folder path lets the shell open it in a file browser.
            System.Diagnostics.Process.Start(Environment.DataFolderPathname("Logs"));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The link's target is ignored; any link click sends the report.
        /// </summary>
        private void richTextBoxMessage_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            this.EMailProblemReport();
        }

        private void buttonEMailProblemReport_Click(object sender, EventArgs e)
        {
            this.EMailProblemReport();
        }

        private void EMailProblemReport()
        {
            Fenlenex.Application.ProblemReport.EmailProblemReport(true, true, true);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base
            // disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportProblem));
            this.buttonOK = new Button();
            this.buttonShowLogFiles = new Button();
            this.richTextBoxMessage = new RichTextBox();
            this.buttonEMailProblemReport = new Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(478, 266);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonShowLogFiles
            // 
            this.buttonShowLogFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonShowLogFiles.Location = new System.Drawing.Point(340, 266);
            this.buttonShowLogFiles.Name = "buttonShowLogFiles";
            this.buttonShowLogFiles.Size = new System.Drawing.Size(111, 23);
            this.buttonShowLogFiles.TabIndex = 1;
            this.buttonShowLogFiles.Text = "Show Log Files";
            this.buttonShowLogFiles.UseVisualStyleBackColor = true;
            this.buttonShowLogFiles.Click += new EventHandler(this.buttonShowLogFiles_Click);
            // 
            // richTextBoxMessage
            // 
            this.richTextBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBoxMessage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextBoxMessage.Location = new System.Drawing.Point(12, 12);
            this.richTextBoxMessage.Name = "richTextBoxMessage";
            this.richTextBoxMessage.ReadOnly = true;
            this.richTextBoxMessage.Size = new System.Drawing.Size(541, 237);
            this.richTextBoxMessage.TabIndex = 2;
            this.richTextBoxMessage.Text = "";
            this.richTextBoxMessage.LinkClicked += new LinkClickedEventHandler(this.richTextBoxMessage_LinkClicked);
            // 
            // buttonEMailProblemReport
            // 
            this.buttonEMailProblemReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonEMailProblemReport.Location = new System.Drawing.Point(162, 266);
            this.buttonEMailProblemReport.Name = "buttonEMailProblemReport";
            this.buttonEMailProblemReport.Size = new System.Drawing.Size(147, 23);
            this.buttonEMailProblemReport.TabIndex = 3;
            this.buttonEMailProblemReport.Text = "Email Problem Report";
            this.buttonEMailProblemReport.UseVisualStyleBackColor = true;
            this.buttonEMailProblemReport.Click += new EventHandler(this.buttonEMailProblemReport_Click);
            // 
            // FormReportProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 301);
            this.Controls.Add(this.buttonEMailProblemReport);
            this.Controls.Add(this.richTextBoxMessage);
            this.Controls.Add(this.buttonShowLogFiles);
            this.Controls.Add(this.buttonOK);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormReportProblem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormReportProblem";
            this.ResumeLayout(false);
        }
    }
}
