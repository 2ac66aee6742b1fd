/*
 * Internal contract to get or set the counter command and list the configured counters.
 */
using System.Collections.Generic;

namespace Fenlenex.ACSModel.Networking
{
    internal interface INetCounterDictionary
    {
        string GetCounterCommand();
        void SetCounterCommand(string command);
        List<string> GetConfiguredCounters();
    }
}
