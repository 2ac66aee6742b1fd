using System;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Xunit;
using Xunit.Abstractions;

namespace IxbeVik.Tests.Main
{
    public class ScratchH26Tests
    {
        private readonly ITestOutputHelper o;
        public ScratchH26Tests(ITestOutputHelper o) { this.o = o; }

        [Fact]
        public void Explore()
        {
            using (var w = new MainWindow())
            {
                var settings = w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_");
                settings["AllowACSTMIVersionMismatch"] = true;
                w.Get<TabControl>("tabControlCommunication").SelectedIndex = 1;
                w.Get<Control>("ipAddressControlIPAddress").Text = StandIn.Address;
                o.WriteLine("ip=" + w.Get<Control>("ipAddressControlIPAddress").ToString());
                w.Call("handleConnectDisconnect", false);
                w.Pump(1500);
                o.WriteLine(string.Join("\n", w.Messages));
                var t = w.Get<Timer>("pollTimer_");
                o.WriteLine("timer " + t.Enabled + " connected " + w.Get<bool>("_driveConnected") + " enabled " + w.Form.Enabled);
                o.WriteLine("poll " + typeof(ACSCommAPI).GetField("PollInProgress", BindingFlags.NonPublic|BindingFlags.Public|BindingFlags.Instance)?.GetValue(ACSCommAPI.Instance) + " silence " + ACSCommAPI.Instance.SilenceACSStatusPoller);
                var menu = w.Get<ToolStripMenuItem>("toolsToolStripMenuItem");
                menu.DropDown.Closing += (s, e) => o.WriteLine("closing " + e.CloseReason + "\n" + System.Environment.StackTrace);
                menu.ShowDropDown();
                w.Pump(3000);
                o.WriteLine("open " + menu.DropDown.Visible);
                w.Call("toolStripButtonMonitorStatus_Click", null, EventArgs.Empty);
                o.WriteLine("send " + ACSLinkManager.Instance.CurrentLink().SendString("STAT=3", false).ResponseValueString());
                ACSCommAPI.Instance.PollACSStatus();
                o.WriteLine("after direct poll stat " + ACSCommAPI.Instance.LastDriveStatus);
                ACSLinkManager.Instance.CurrentLink().SendString("FAULTS=5", false);
                w.Pump(2000);
                var f = w.Get<FormMonitorStatus>("_formMonitorStatus");
                var v = (ControlFlagView)typeof(FormMonitorStatus).GetField("controlFlagViewStatus", BindingFlags.NonPublic|BindingFlags.Instance).GetValue(f);
                foreach (Control c in v.Controls) if (c is CustomControls.UserControlMulticolorLED) o.WriteLine("led " + ((CustomControls.UserControlMulticolorLED)c).State);
                o.WriteLine(string.Join("\n", w.Messages));
                o.WriteLine("timer " + t.Enabled + " stat " + ACSCommAPI.Instance.LastDriveStatus);
                w.Call("handleConnectDisconnect", false);
                Assert.True(false);
            }
        }
    }
}
