/*
 * Contract mapping an array of decimal inputs to a single decimal output value.
 */
namespace Fenlenex.ACSModel.Transforms
{
    public interface ITransform
    {
        decimal[] InputValues { get; set; }

        decimal OutputValue { get; }
    }
}
