using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel.SoftScope
{

    public interface IScopeManager
    {
        /// <summary>
        /// Notification when the Scopemanager state changes
        /// </summary>
        event EventHandler ScopeManagerStateChanged;

        /// <summary>
        /// The current Trigger for the Scopemanager
        /// </summary>
        ScopeTrigger Trigger { get; set; }

        /// <summary>
        /// Whether the Scopemanager uses an Input or another parameter as a trigger (true for input)
        /// </summary>
        bool TriggerOnInput { get; set; }

        /// <summary>
        ///  Whether the sampling timestamp comes from tW_SAMPLE or the PC system timer (true for use tW_SAMPLE)
        /// </summary>
        bool TimeFromDrive { get; set; }

        /// <summary>
        /// The current Scopemanager state
        /// </summary>
        ScopeManagerState CurrentState { get; }

        /// <summary>
        /// The amount of post-trigger samples to collect
        /// </summary>
        int SamplebufferSize { get; set; }

        /// <summary>
        /// The amount of pre-trigger samples to collect
        /// </summary>
        int PreSamplebufferSize { get; set; }

        /// <summary>
        /// The PC timestamp for when the trigger event occurred
        /// </summary>
        double TriggerTime { get; }

        /// <summary>
        /// User Retrieval Container for the Buffer Data
        /// </summary>
        Dictionary<String, CircularBuffer> Buffers { get; }

        /// <summary>
        /// Drive Parameters to subscribe to
        /// </summary>
        String[] SubscriptionParameters { get; set; }

        /// <summary>
        /// Poll timer for parameter collection
        /// </summary>
        double PollTimerMilliseconds { get; set; }

        /// <summary>
        /// Starts the collection process for this Scopemanager
        /// </summary>
        bool StartListening();

        /// <summary>
        /// Manulally triggers the ScopeManager to trigger
        /// </summary>
        void ManualTrigger();

        /// <summary>
        /// Reset the Scopemanager to idle
        /// </summary>
        void Reset();
    }

}
