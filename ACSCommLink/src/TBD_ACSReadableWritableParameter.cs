/*
 * Marks a parameter whose writes are not available. It keeps the inherited Get, but every Set
 * overload throws NotImplementedException naming the parameter, so no set string is sent.
 */
using System;

namespace ACSCommLink
{
    public class TBD_ACSReadableWritableParameter : ACSReadableWritableParameter
    {
        public TBD_ACSReadableWritableParameter(String name) : base(name) { }

        /// <summary>
        /// Set is overridden rather than hidden, so callers holding a base
        /// ACSReadableWritableParameter reference also get the exception instead of a send.
        /// </summary>
        public override ACSCommLink.ACSCommandResponse Set(decimal value)
        {
            throw new NotImplementedException (
                string.Format(
                    "Parameter not implemented: {0}", this.Name
                ));
        }

        /// <summary>
        /// This does not override the base class's private formatter of the same signature, which
        /// the base Set calls use. It throws the same exception.
        /// </summary>
        private ACSCommLink.ACSCommandResponse SendSetParameterString(decimal parameterValue)
        {
            throw new NotImplementedException(
                string.Format(
                    "Parameter not implemented: {0}", this.Name
                ));
        }

        /// <summary>
        /// Integer writes fail the same way, with the parameter name in the message.
        /// </summary>
        public override ACSCommLink.ACSCommandResponse Set(Int64 value)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }

        private ACSCommLink.ACSCommandResponse SendSetParameterString(Int64 parameterValue)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }

        /// <summary>
        /// Boolean writes throw before any 1 or 0 is formatted.
        /// </summary>
        public override ACSCommLink.ACSCommandResponse Set(bool value)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }

        private ACSCommLink.ACSCommandResponse SendSetParameterString(bool parameterValue)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }

        /// <summary>
        /// String writes throw too, so no quoted value reaches the link.
        /// </summary>
        public override ACSCommLink.ACSCommandResponse Set(string value)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }

        private ACSCommLink.ACSCommandResponse SendSetParameterString(string parameterValue)
        {
            throw new NotImplementedException(
                 string.Format(
                     "Parameter not implemented: {0}", this.Name
                 ));
        }
    }
}
