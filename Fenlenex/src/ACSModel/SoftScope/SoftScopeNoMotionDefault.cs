/*
 * Builds a scope model preset for sampling without motion controls. The constructor assigns fixed
 * display and sampling defaults and the low-light color theme, then calls loadDefaultChannels.
 * That method fills the selectable-channel dictionary with labels read from the drive parameter
 * catalog singleton.
 */
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{
    public class SoftScopeNoMotionDefault : SoftScopeModel
    {
        public SoftScopeNoMotionDefault()
        {
            this.ModelName = string.Empty;
            this.ShowSamplingControls = true;
            this.ShowMotionControls = false;
            this.ShowMenuStripTop = true;
            this.ShowStatusStripBottom = true;
            this.SamplingControls_AutoUpdateChecked = false;
            this.SamplingControls_HardwareTriggerChannel = string.Empty;
            this.SamplingControls_HardwareTriggerType = 0;
            this.SamplingControls_HardwareTriggerValue = 0.0;
            this.SamplingControls_BufferSize = 100;
            this.SamplingControls_PrebufferSize = 10;
            this.SamplingControls_SampleRate = 20.0;
            // Starts empty, so no sampled channels are configured; the dictionary built below only
            // lists the available choices.
            this.SamplingChannels = new List<ScopeChannelModel>();
            this.ColorThemeModel = new ScopeColorTheme_LowLight();
            // Runs last, after the other properties are set, and replaces any existing
            // ChannelDictionary with a fresh one.
            this.loadDefaultChannels();
        }

        private void loadDefaultChannels()
        {
            Fenlenex.ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog instance = Fenlenex.ACSModel.ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;
            this.ChannelDictionary = new ScopeChannelDictionary();
            // The empty key comes first and is paired with a prompt label rather than a catalog
            // description.
            this.ChannelDictionary.Add(string.Empty, "Select Channel");
            // Each entry maps a drive parameter name to that parameter's catalog description.
            this.ChannelDictionary.Add("ACTI", instance.GetDriveParameter("ACTI").Description);
            this.ChannelDictionary.Add("BVOL", instance.GetDriveParameter("BVOL").Description);
            this.ChannelDictionary.Add("CPOS", instance.GetDriveParameter("CPOS").Description);
            this.ChannelDictionary.Add("CPOSE", instance.GetDriveParameter("CPOSE").Description);
            this.ChannelDictionary.Add("CVEL", instance.GetDriveParameter("CVEL").Description);
            this.ChannelDictionary.Add("ADC", instance.GetDriveParameter("ADC").Description);
            this.ChannelDictionary.Add("AOUT", instance.GetDriveParameter("AOUT").Description);
            this.ChannelDictionary.Add("CMDP", instance.GetDriveParameter("CMDP").Description);
            // For digital inputs and outputs, the stored key is a dictionary constant, while the
            // label comes from the INPUT and OUTPUT catalog entries.
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_INPUTS, instance.GetDriveParameter("INPUT").Description);
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_OUTPUTS, instance.GetDriveParameter("OUTPUT").Description);
            this.ChannelDictionary.Add("ITACC", instance.GetDriveParameter("ITACC").Description);
            this.ChannelDictionary.Add("ITLIM", instance.GetDriveParameter("ITLIM").Description);
            this.ChannelDictionary.Add("PVEL", instance.GetDriveParameter("PVEL").Description);
        }
    }
}
