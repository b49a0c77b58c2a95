using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    /// <summary>The write verify reads the controller twice and goes on only when both reads agree.</summary>
    public class CompareTests
    {
        [Fact]
        public void TwoReadParametersAgreeOnlyWhenEveryValueMatches()
        {
            var first = new CommonData.ParamateData();
            var second = new CommonData.ParamateData();
            var compare = new CompareParameterData(first, second);
            Assert.True(compare.Compare());

            second.TimeOut_sec = "45";
            Assert.False(compare.Compare());
        }
    }
}
