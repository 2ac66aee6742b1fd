namespace Fenlenex.ACSModel.SoftScope
{
    /// <summary>
    /// In a normal capture the states run Idle, ListeningForTrigger, TriggerDetected, Sampling,
    /// Collecting, DoneSampling. NotConfigured and NoConnection are outside this sequence.
    /// </summary>
    public enum ScopeManagerState
    {
        /// <summary>
        /// Cannot operate because manager has not been setup for operation
        /// </summary>
        NotConfigured,

        /// <summary>
        /// Not collecting at all
        /// </summary>
        Idle,

        /// <summary>
        /// Collecting in a circular buffer waiting for the trigger event
        /// </summary>
        ListeningForTrigger,

        /// <summary>
        /// Pre-trigger event occurred
        /// </summary>
        TriggerDetected,

        /// <summary>
        /// Active sampling post-trigger event
        /// </summary>
        Sampling,

        /// <summary>
        /// Finished with sampling
        /// </summary>
        DoneSampling,

        /// <summary>
        /// No connection to the device
        /// </summary>
        NoConnection,

        /// <summary>
        /// Retrieving collected data from the device
        /// </summary>
        Collecting
    };
}
