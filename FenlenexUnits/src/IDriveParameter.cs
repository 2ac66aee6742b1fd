namespace Fenlenex.Units
{
    /// <summary>
    /// Change-tracking contract shared with IMeasurement. Implementers set IsModified when a value
    /// differs from what was last restored.
    /// </summary>
    internal interface IDriveParameter
    {
        /// <summary>
        /// IsModified property that allows us to track which measurements are new versus restored from a file of known state
        /// This will only track the addition of items to a large collecion of properties
        /// 
        /// If we feel we might want to modify individual variables in this collection, use this interface as an abstraction
        /// </summary>
        bool IsModified
        {
            get;
            set;
        }
    }
}
