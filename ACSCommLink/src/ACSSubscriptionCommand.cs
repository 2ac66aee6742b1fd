/*
 * Polls the current link with the "$" command and turns a comma-separated reply into bytes. It
 * returns null when the send fails or the reply has no comma.
 */
using System;
using System.Linq;

namespace ACSCommLink
{
    public class ACSSubscriptionCommand
    {
        private string _commandName = "$";
        public string CommandName { get { return _commandName; } }
        
        public ACSSubscriptionCommand() {  }

        public byte[] SendCommLinkString()
        {
            ACSCommandResponse response = ACSLinkManager.Instance.CurrentLink().SendString(_commandName, false);

            Byte[] returnData = null;
            if (response.WasSuccessful() && response.Response.Contains(','))
            {
                string[] rawData = response.Response.Split(',');
                // The array has one slot fewer than there are fields, so the field after the last
                // comma is dropped; "1,2,3," yields {1,2,3}.
                returnData = new Byte[rawData.Length - 1];
                for(int i = 0; i < returnData.Length; i++)
                {
                    // Blank fields stay 0. Convert.ToByte throws on text that is not a whole
                    // number from 0 to 255.
                    if (i < rawData.Length && rawData[i].Trim() != String.Empty)
                    {
                        returnData[i] = System.Convert.ToByte(rawData[i]);
                    }
                }
            }
            return returnData;                
        }
    }
}
