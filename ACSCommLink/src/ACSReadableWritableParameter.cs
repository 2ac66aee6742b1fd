/*
 * Extends the readable parameter with typed Set overloads. Each public Set formats "Name=value"
 * through a matching private overload and sends it with the inherited SendCommLinkString,
 * returning that response unchanged.
 */
using System;
using System.Globalization;

namespace ACSCommLink
{
    public class ACSReadableWritableParameter : ACSReadableParameter
    {
        public ACSReadableWritableParameter(String name) : base(name) { }

        public virtual ACSCommandResponse Set(decimal value)
        {
            return SendSetParameterString(value);
        }        

        /// <summary>
        /// Invariant culture keeps "." as the decimal separator. The pattern forces at least one
        /// decimal and rounds to six, so 3 becomes "3.0" and 1.23456789 becomes "1.234568".
        /// </summary>
        private ACSCommandResponse SendSetParameterString(decimal parameterValue)
        {
            //Setup string to send to X Comm and fill with data without tx of carriage return
            return SendCommLinkString(
                String.Format(
                    CultureInfo.InvariantCulture.NumberFormat,
                    "{0}{1}{2:0.0#####}",
                    Name,
                    "=",
                    parameterValue
                )
            );
        }

        public virtual ACSCommandResponse Set(Int64 value)
        {
            return SendSetParameterString(value);
        }

        private ACSCommandResponse SendSetParameterString(Int64 parameterValue)
        {
            return SendCommLinkString(String.Format("{0}{1}{2}", Name, "=", parameterValue));
        }

        public virtual ACSCommandResponse Set(bool value)
        {
            return SendSetParameterString(value);
        } 
       
        /// <summary>
        /// Booleans go out as 1 or 0, so true is sent as Name=1.
        /// </summary>
        private ACSCommandResponse SendSetParameterString(bool parameterValue)
        {
            return SendCommLinkString(String.Format("{0}{1}{2}", Name, "=", parameterValue ? 1 : 0));
        }     

        public virtual ACSCommLink.ACSCommandResponse Set(string value)
        {
            return SendSetParameterString(value);
        }

        /// <summary>
        /// The value is wrapped in double quotes, as in Name="abc". Its own characters are inserted
        /// unchanged.
        /// </summary>
        private ACSCommLink.ACSCommandResponse SendSetParameterString(string parameterValue)
        {
            return SendCommLinkString(String.Format("{0}{1}\"{2}\"", Name, "=", parameterValue));
        }
    }
}
