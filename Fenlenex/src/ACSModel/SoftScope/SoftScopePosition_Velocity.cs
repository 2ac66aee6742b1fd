/*
 * Builds a preset scope configuration for position and velocity, with the same controls, sampling
 * defaults and low-light theme as the network preset. It offers position, velocity and command
 * parameters as selectable channels and samples three of them by default. The velocity-error
 * channel is offered only when the drive rule set supports it.
 */
using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{
    public class SoftScopePosition_Velocity : SoftScopeModel
    {
        public SoftScopePosition_Velocity()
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
            SamplingControls_BufferSize = 100;
            SamplingControls_PrebufferSize = 10;
            SamplingControls_SampleRate = 20;

            // Created before loadSamplingChannels, which only appends to it.
            SamplingChannels = new List<ScopeChannelModel>();

            ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();
            loadSamplingChannels();
        }

        private void loadDefaultChannels()
        {
            ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog c
                = ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;

            ChannelDictionary = new ScopeChannelDictionary();
            ChannelDictionary.Add("", "Select Channel");//add empty entry
            ChannelDictionary.Add("CPOS", c.GetDriveParameter("CPOS").Description);
            ChannelDictionary.Add("CPOSE", c.GetDriveParameter("CPOSE").Description);

            ChannelDictionary.Add("CVEL", c.GetDriveParameter("CVEL").Description);
            ChannelDictionary.Add("CMDP", c.GetDriveParameter("CMDP").Description);

            ChannelDictionary.Add("PVEL", c.GetDriveParameter("PVEL").Description);

            // CVELE is listed only on drives whose rule set reports the actual velocity error
            // parameter.
            if (DriveRuleSet.Instance.ActualVelocityErrorParameterSupport == DriveRuleSet.Support.Supported)
            {
                ChannelDictionary.Add("CVELE", c.GetDriveParameter("CVELE").Description);
            }
        }

        private void loadSamplingChannels()
        {
            ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog c
                = ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;

            // PVEL and CVEL share chart area 0 and Y axis 0, so the two velocities overlay on one
            // scale.
            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("PVEL").Description,
                ChartAreaIndex = 0,
                AxisX_Assignment = 0,
                AxisY_Assignment = 0,
                SeriesColor = "0"
            });

            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("CVEL").Description,
                ChartAreaIndex = 0,
                AxisX_Assignment = 0,
                AxisY_Assignment = 0,
                SeriesColor = "0"
            });

            // CPOSE shares the chart area but uses Y axis 1, keeping the position error on its own
            // scale beside the velocities.
            SamplingChannels.Add(new ScopeChannelModel()
            {
                ChannelName = c.GetDriveParameter("CPOSE").Description,
                ChartAreaIndex = 0,
                AxisX_Assignment = 0,
                AxisY_Assignment = 1,
                SeriesColor = "0"
            });
        }

    }
}
