/*
 * Builds a preset scope configuration for stepper drives, with the same controls, sampling
 * defaults and low-light theme as the other presets. It fills only the selectable channel list, so
 * no channels are sampled by default. The velocity, velocity-error and bus-voltage entries depend
 * on the drive rule set.
 */
using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{
    public class SoftScopeStepperDefault : SoftScopeModel
    {
        public SoftScopeStepperDefault()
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

            // Left empty because this preset has no loadSamplingChannels step; channels are picked
            // from ChannelDictionary instead.
            SamplingChannels = new List<ScopeChannelModel>();

            ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();
        }


        private void loadDefaultChannels()
        {
            ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog c
                = ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;

            ChannelDictionary = new ScopeChannelDictionary();
            ChannelDictionary.Add("", "Select Channel");//add empty entry
            ChannelDictionary.Add("ADC", c.GetDriveParameter("ADC").Description);
            ChannelDictionary.Add("AOUT", c.GetDriveParameter("AOUT").Description);
            ChannelDictionary.Add("CPOS", c.GetDriveParameter("CPOS").Description);
            ChannelDictionary.Add("CPOSE", c.GetDriveParameter("CPOSE").Description);

            //some gen2 sercos drives don't have current velocity
            if (DriveRuleSet.Instance.CurrentVelocity == DriveRuleSet.Support.Supported)
                ChannelDictionary.Add("CVEL", c.GetDriveParameter("CVEL").Description);

            // Like CVEL above, CVELE is added only when the rule set supports it.
            if (DriveRuleSet.Instance.ActualVelocityErrorParameterSupport == DriveRuleSet.Support.Supported)
                ChannelDictionary.Add("CVELE", c.GetDriveParameter("CVELE").Description);


            ChannelDictionary.Add("POS", c.GetDriveParameter("POS").Description);
            ChannelDictionary.Add("VEL", c.GetDriveParameter("VEL").Description);
            ChannelDictionary.Add("ACC", c.GetDriveParameter("ACC").Description);
            ChannelDictionary.Add("DEC", c.GetDriveParameter("DEC").Description);

            // Bus voltage is listed only for drives that support bus voltage updates.
            if (DriveRuleSet.Instance.BusVoltageUpdate == DriveRuleSet.Support.Supported)
                ChannelDictionary.Add("BVOL", c.GetDriveParameter("BVOL").Description);

            ChannelDictionary.Add("TEMP", c.GetDriveParameter("TEMP").Description);
            // The digital input and output entries use keys defined on ScopeChannelDictionary
            // rather than raw parameter names. Their display text still comes from the INPUT and
            // OUTPUT catalog entries.
            ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_INPUTS, c.GetDriveParameter("INPUT").Description);
            ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_OUTPUTS, c.GetDriveParameter("OUTPUT").Description);

        }
    }
}
