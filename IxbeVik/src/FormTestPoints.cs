using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// The drive's four test points (TEST1-TEST4), read every second while the drive is
    /// connected, for checking them while the drive runs.
    /// </summary>
    public class FormTestPoints : Form
    {
        private readonly ACSReadableWritableParameter[] _testPoints = { ACSCommAPI.Instance.TEST1, ACSCommAPI.Instance.TEST2, ACSCommAPI.Instance.TEST3, ACSCommAPI.Instance.TEST4 };
        private readonly Label[] _values = new Label[4];
        private readonly Timer timerRefresh = new Timer();

        public FormTestPoints()
        {
            for (int i = 0; i < _testPoints.Length; i++)
            {
                Label labelName = new Label();
                labelName.Text = string.Format("Test point {0}:", i + 1);
                labelName.SetBounds(12, 12 + i * 24, 80, 20);
                _values[i] = new Label();
                _values[i].SetBounds(95, 12 + i * 24, 150, 20);
                Controls.Add(labelName);
                Controls.Add(_values[i]);
            }
            ClientSize = new Size(257, 110);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Test Points";
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += (sender, e) => ShowValues();
            timerRefresh.Start();
            FormClosed += (sender, e) => timerRefresh.Stop();
            ShowValues();
        }

        private void ShowValues()
        {
            for (int i = 0; i < _testPoints.Length; i++)
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    ACSCommandResponse response = _testPoints[i].Get();
                    _values[i].Text = response.WasSuccessful() ? response.ResponseValueString() : response.FailureString();
                }
                else
                {
                    _values[i].Text = string.Empty;
                }
            }
        }
    }
}
