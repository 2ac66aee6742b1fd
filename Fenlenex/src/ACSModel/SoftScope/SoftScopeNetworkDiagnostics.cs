/*
 * Builds a preset scope configuration for watching the drive's network buffers and sockets. The
 * constructor sets which controls are shown, fills in the sampling defaults and picks the
 * low-light theme. It then fills the selectable channel list and the three initially sampled
 * channels with text from the drive parameter catalog. SamplingChannels is created before
 * loadSamplingChannels runs, because that method only appends to it.
 */
using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{
    public class SoftScopeNetworkDiagnostics : SoftScopeModel
    {
        public SoftScopeNetworkDiagnostics()
            : base()
        {
            ModelName = String.Empty;

            ShowSamplingControls = true;
            ShowMotionControls = false;
            ShowMenuStripTop = true;
            ShowStatusStripBottom = true;

            SamplingControls_AutoUpdateChecked = false;
            SamplingControls_HardwareTriggerChannel = String.Empty;
            SamplingControls_HardwareTriggerType = 0;
            SamplingControls_HardwareTriggerValue = 0;
            // Sampling defaults: a buffer size of 100 with a prebuffer of 10 and a sample rate
            // setting of 20. No hardware trigger channel is set.
            SamplingControls_BufferSize = 100;
            SamplingControls_PrebufferSize = 10;
            SamplingControls_SampleRate = 20;

            SamplingChannels = new List<ScopeChannelModel>();

            ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();
            loadSamplingChannels();
        }

        private void loadDefaultChannels()
        {
            ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog c
                = ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;

            // Keyed by drive parameter name, with the catalog description as display text. The
            // empty key is the placeholder first entry.
            ChannelDictionary = new ScopeChannelDictionary();
            ChannelDictionary.Add("", "Select Channel");//add empty entry

            ChannelDictionary.Add("LARGEBUF", c.GetDriveParameter("LARGEBUF").Description);
            ChannelDictionary.Add("LARGEBUFAVAIL", c.GetDriveParameter("LARGEBUFAVAIL").Description);
            ChannelDictionary.Add("LARGEBUFUSED", c.GetDriveParameter("LARGEBUFUSED").Description);
            ChannelDictionary.Add("LINKSTAT", c.GetDriveParameter("LINKSTAT").Description);
            ChannelDictionary.Add("SMALLBUF", c.GetDriveParameter("SMALLBUF").Description);
            ChannelDictionary.Add("SMALLBUFAVAIL", c.GetDriveParameter("SMALLBUFAVAIL").Description);
            ChannelDictionary.Add("SMALLBUFUSED", c.GetDriveParameter("SMALLBUFUSED").Description);
            ChannelDictionary.Add("SOCKNUM", c.GetDriveParameter("SOCKNUM").Description);
            ChannelDictionary.Add("SOCKAVAIL", c.GetDriveParameter("SOCKAVAIL").Description);
            ChannelDictionary.Add("SOCKUSED", c.GetDriveParameter("SOCKUSED").Description);
        }

        private void loadSamplingChannels()
        {

            ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog c
                = ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;

            // Each sampled channel is named by its catalog description, matching the display text
            // in ChannelDictionary. Each sits in its own chart area (0, 1 and 2), so socket,
            // small-buffer and large-buffer availability are plotted separately.
            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("SOCKAVAIL").Description,
                ChartAreaIndex = 0,
                AxisX_Assignment = 0,
                AxisY_Assignment = 0,
                SeriesColor = "0"
            });

            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("SMALLBUFAVAIL").Description,
                ChartAreaIndex = 1,
                AxisX_Assignment = 0,
                AxisY_Assignment = 0,
                SeriesColor = "0"
            });

            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("LARGEBUFAVAIL").Description,
                ChartAreaIndex = 2,
                AxisX_Assignment = 0,
                AxisY_Assignment = 0,
                SeriesColor = "0"

            });


        }
    }
}
