/*
 * Reads a named controller parameter by sending a query built from its name.
 */
using System;

namespace ACSCommLink
{
    public class ACSReadableParameter : ACSCommandBase
    {
        public ACSReadableParameter(String name) : base(name) { }

        public virtual ACSCommLink.ACSCommandResponse Get()
        {
            return SendGetParameterString();
        }

        protected ACSCommLink.ACSCommandResponse SendGetParameterString()
        {
            // The query is "?" followed by the name, so a parameter named VEL is sent as "?VEL".
            return SendCommLinkString(String.Format("{0}{1}", "?", Name));
        }
    }
}
