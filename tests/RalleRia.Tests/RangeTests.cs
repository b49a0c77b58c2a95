/*
 * Checks that the Normal method of HardTimer, Flash and CTname rejects values outside the limits
 * kept in Common.
 */
using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    /// <summary>The setting classes judge their values against the limits in Common.</summary>
    public class RangeTests
    {
        [Fact]
        public void HardTimer_BoundsFromCommonAreInclusive()
        {
            // Both D_MIN_HARDTIM and D_MAX_HARDTIM themselves pass, while 0.1 below the minimum
            // fails.
            var timer = new HardTimer { HardTimerEdit = Common.D_MIN_HARDTIM };
            Assert.True(timer.Normal());
            timer.HardTimerEdit = Common.D_MAX_HARDTIM;
            Assert.True(timer.Normal());
            timer.HardTimerEdit = Common.D_MIN_HARDTIM - 0.1;
            Assert.False(timer.Normal());
        }

        [Fact]
        public void Flash_OnTimeAndWholePeriodAreCheckedSeparately()
        {
            // ON 0.5 within a 1.0 period is the accepted baseline that each case below changes in
            // one value.
            var flash = new Flash { ONEdit = 0.5, ALLEdit = 1.0 };
            Assert.True(flash.Normal());

            flash.ONEdit = Common.D_MAX_FLASH_ON_TIM + 0.1;
            Assert.False(flash.Normal());

            flash.ONEdit = 0.5;
            // ON is valid again here, so only the period can cause the failure.
            flash.ALLEdit = Common.D_MIN_FLASH_INT_TIM;   // below twice the shortest interval
            Assert.False(flash.Normal());
        }

        [Fact]
        public void CTname_LongerThanTheControllerNameFails()
        {
            // A name of exactly D_MAX_CTname characters passes, and one more character fails.
            var name = new CTname { CTnameGet = new string('A', Common.D_MAX_CTname) };
            Assert.True(name.Normal());
            name.CTnameGet += "A";
            Assert.False(name.Normal());
        }
    }
}
