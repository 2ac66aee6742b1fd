/*
 * Internal contract returning counter headers and values as strings: one, a chosen set, or all.
 */
namespace Fenlenex.ACSModel.Networking
{
    internal interface INetCounters
    {
        string GetHeaders();
        string GetHeaders(int[] indicies);
        string GetCounter(int index);
        string GetCounters(int[] indicies);
        string GetAllCounters();
    }
}
