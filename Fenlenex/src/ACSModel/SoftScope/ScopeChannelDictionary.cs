/*
 * Maps command names, held as keys, to display names, held as values, and looks them up both ways.
 * Each lookup scans linearly and returns an empty string on a miss, and two methods return all
 * keys or all values as arrays.
 */
using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeChannelDictionary : SerializableDictionary<string, string>
    {
        public static String DIGITAL_INPUTS = "INPUT";
        public static String DIGITAL_OUTPUTS = "OUTPUT";
        /// <summary>
        /// Reverse lookup by value. When two commands share a display name, the first one in
        /// enumeration order wins.
        /// </summary>
        public string GetCommandName(string humanName)
        {
            foreach(KeyValuePair<string, string> kvp in this)
            {
                if(kvp.Value==humanName)
                {
                    return kvp.Key;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns an empty string for an unknown command name rather than throwing as an indexer
        /// would.
        /// </summary>
        public string GetHumanName(string commandName)
        {
            foreach (KeyValuePair<string, string> kvp in this)
            {
                if (kvp.Key == commandName)
                {
                    return kvp.Value;
                }
            }
            return string.Empty;
        }
        public string[] GetHumanNames()
        {
            // Sized to Count and filled in enumeration order. GetCommandNames below fills its
            // array the same way.
            String[] names = new string[this.Count];
            int idx = 0;
            foreach(KeyValuePair<string,string> kvp in this)
            {
                names[idx++] = kvp.Value;
            }
            return names;
        }
        public string[] GetCommandNames()
        {
            String[] names = new string[this.Count];
            int idx = 0;
            foreach (KeyValuePair<string, string> kvp in this)
            {
                names[idx++] = kvp.Key;
            }
            return names;
        }
    }
}
