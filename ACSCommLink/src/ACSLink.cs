namespace ACSCommLink
{
    /// <summary>
    /// This interface is to facilitate loose coupling between the Drive specific logic and the motion logic.  The ACSLink is a software based interface to the comm link.
    /// It can be TCP/IP, UDP, Serial/Dialup.  Whatever is required, by the link class, and by the drive motion control.
    /// </summary>
    public interface ACSLink
    {
        /// <summary>
        /// You send out the command, see if it successfully issued, and wait for the response string, and return it.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        ACSCommandResponse SendString(string str, bool logThis = true);
        /// <summary>
        /// for the drive and person that is setting up the link output a log entry.
        /// </summary>
        /// <param name="str"></param>
        void LogLine(string str);
        /// <summary>
        /// Used in numerous polling functions, let's make sure we are connected, or place the drive drive offline if we lose connection.
        /// </summary>
        /// <returns></returns>
        bool IsConnected();
    }
}
