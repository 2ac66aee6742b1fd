using System;

namespace IxbeVik
{
    /// <summary>
    /// FormEthernetConfig for the drive's non-volatile Ethernet settings.
    /// </summary>
    public class FormEthernetConfigNVM : FormEthernetConfig
    {
        public FormEthernetConfigNVM()
        {
            Text = "Ethernet Setup (NVM)";
        }

        protected override void buttonSend_Click(object sender, EventArgs e)
        {
            SendSettings(true);
        }
    }
}
