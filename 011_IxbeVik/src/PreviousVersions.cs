namespace IxbeVik
{
    /// <summary>
    /// Finds an earlier release of this program that suits a drive's firmware. The program knows
    /// of no earlier releases (no list ships with it), so none is found.
    /// </summary>
    public class PreviousVersions
    {
        public bool isFound(string model, string firmwareVersion, out ACSVersion previousVersion)
        {
            previousVersion = new ACSVersion();
            return false;
        }
    }
}
