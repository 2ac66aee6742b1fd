namespace Fenlenex.ACSModel.SoftScope
{
    /// <summary>
    /// Each comparison tests the sampled value against the trigger level. NOTSET is 0, so a trigger
    /// left at its default value holds NOTSET.
    /// </summary>
    public enum ScopeTriggerType
    {
        /// <summary>
        /// Not set, should never be used
        /// </summary>
        NOTSET,

        /// <summary>
        /// Less than
        /// </summary>
        LESSTHAN,

        /// <summary>
        /// Less than or equal to
        /// </summary>
        LESSTHAN_OREQUAL,

        /// <summary>
        /// Equal to
        /// </summary>
        EQUALTO,

        /// <summary>
        /// Greater than or equal to
        /// </summary>
        GREATERTHAN_OREQUAL,

        /// <summary>
        /// Greater than
        /// </summary>
        GREATERTHAN,
        /// <summary>
        /// Not equal to. It is last, so adding it left the values of the earlier members unchanged.
        /// </summary>
        NOTEQUALTO,
    };
}
