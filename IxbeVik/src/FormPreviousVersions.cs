using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// Offers the download page of the program version that matches the drive's firmware.
    /// </summary>
    public class FormPreviousVersions : Form
    {
        private readonly LinkLabel linkLabelDownload = new LinkLabel();

        public FormPreviousVersions()
        {
            Label labelInfo = new Label();
            labelInfo.Text = "A version of this program that matches the drive's firmware can be downloaded here:";
            labelInfo.SetBounds(12, 12, 360, 32);
            linkLabelDownload.SetBounds(12, 48, 360, 20);
            linkLabelDownload.LinkClicked += (sender, e) => Process.Start(HyperLink);
            Controls.Add(labelInfo);
            Controls.Add(linkLabelDownload);
            ClientSize = new Size(384, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Previous Versions";
        }

        public string HyperLink
        {
            get { return linkLabelDownload.Text; }
            set { linkLabelDownload.Text = value; }
        }
    }
}
