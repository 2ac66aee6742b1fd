namespace IxbeVik
{
    /// <summary>
    /// One row of the fault history: the fault and when it happened.
    /// </summary>
    public class FaultHistoryRecord
    {
        public FaultHistoryRecord(string fault, string time)
        {
            Fault = fault;
            Time = time;
        }

        public string Fault { get; private set; }

        public string Time { get; private set; }
    }
}
