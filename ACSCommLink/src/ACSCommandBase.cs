using System;

namespace ACSCommLink
{
    /// <summary>
    /// Base of every drive command and parameter: a mnemonic sent over the current link. logThis
    /// says whether the link writes the exchange to its comm log.
    /// </summary>
    public class ACSCommandBase
    {
        public bool logThis = true;

        public ACSCommandBase(String name)
        {
            Name = name;
        }

        public String Name { get; private set; }

        public ACSCommandResponse SendCommLinkString(string str)
        {
            return ACSLinkManager.Instance.CurrentLink().SendString(str, logThis);
        }
    }

    public class ACSCommand : ACSCommandBase
    {
        public ACSCommand(String name) : base(name) { }

        public ACSCommandResponse Send()
        {
            return SendCommLinkString(Name);
        }
    }

    /// <summary>
    /// Indexed commands and parameters first select the slot with the "#" command and then, after
    /// the ";" separator, send the plain form: RUN for slot 3 goes out as "# 3;RUN".
    /// </summary>
    public class ACSIndexedCommand : ACSCommandBase
    {
        public ACSIndexedCommand(String name) : base(name) { }

        public ACSCommandResponse Send(int index)
        {
            return SendCommLinkString(String.Format("{0}{1}{2}{3}", "# ", index, ";", Name));
        }
    }
}
