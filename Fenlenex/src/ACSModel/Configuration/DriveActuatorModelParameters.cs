/*
 * Decodes a bit-field value into named flags. Each FlagState pairs a name with a bit mask and a
 * polarity. FlagStateCollection tests every entry, in list order, against the same long value and
 * collects the names that come out true or false, either as lists or as space-joined strings.
 */
using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.Configuration
{
    public class FlagState
    {
        /// <summary>
        /// Polarity of the test. True means the flag counts as set when any masked bit is 1. False
        /// means it counts as set only when all masked bits are 0. It defaults to true, so a
        /// default-constructed flag tests for presence.
        /// </summary>
        private bool enabledState_ = true;
        public bool EnabledState
        {
            get { return enabledState_; }
            set { enabledState_ = value; }
        }

        private string name_ = string.Empty;
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }

        private long mask_;
        public long Mask
        {
            get { return mask_; }
            set { mask_ = value; }
        }

        public FlagState()
        {
        }

        public FlagState(string name, long mask, bool enabledState)
        {
            name_ = name;
            mask_ = mask;
            enabledState_ = enabledState;
        }

        /// <summary>
        /// Example with mask 0x4: value 0x6 gives 0x4, which is true when EnabledState is true.
        /// Value 0x2 gives 0, which is true only when EnabledState is false. A mask of 0 makes the
        /// result depend on polarity alone.
        /// </summary>
        public bool isEnabled(long value)
        {
            if (enabledState_)
            {
                return ((mask_ & value) >= 1);
            }
            else
            {
                return ((mask_ & value) == 0);
            }
        }
    }

    public class FlagStateCollection : List<FlagState>
    {
        /// <summary>
        /// Names come back in collection order, duplicates included. An empty collection yields an
        /// empty list.
        /// </summary>
        public List<string> GetEnabled(long value)
        {
            List<string> states = new List<string>();

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].isEnabled(value))
                {
                    states.Add(this[i].Name);
                }
            }

            return states;
        }

        /// <summary>
        /// Exact complement of GetEnabled for the same value, so every entry lands in exactly one
        /// of the two lists.
        /// </summary>
        public List<string> GetDisabled(long value)
        {
            List<string> states = new List<string>();

            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].isEnabled(value))
                {
                    states.Add(this[i].Name);
                }
            }

            return states;
        }

        public string GetEnabledString(long value)
        {
            List<string> strings = GetEnabled(value);
            string retVal = string.Empty;

            foreach (string s in strings)
            {
                retVal += " " + s;
            }

            // Drops the space added before the first name. Names A and B give "A B", and no
            // matches give an empty string.
            retVal = retVal.TrimStart(' ');

            return retVal;
        }

        public string GetDisabledString(long value)
        {
            List<string> strings = GetDisabled(value);
            string retVal = string.Empty;

            foreach (string s in strings)
            {
                retVal += " " + s;
            }

            return retVal;
        }
    }
}
