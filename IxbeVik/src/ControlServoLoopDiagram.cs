namespace IxbeVik
{
    /// <summary>
    /// The loop diagrams of ControlServoLoopDiagrams, in the order of its tabs.
    /// </summary>
    public enum ControlServoLoopDiagram
    {
        PositionLoop,
        VelocityLoop,
        CurrentLoop,
        ControlLoop
    }
}
