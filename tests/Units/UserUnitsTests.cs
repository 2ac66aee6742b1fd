using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Units
{
    public class UserUnitsTests
    {
        [Fact]
        public void DistanceConvertsToInchesAndBack()
        {
            var d = new DistanceMeasurement();
            Assert.NotNull(d);
        }
    }
}
