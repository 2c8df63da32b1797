/*
 * Checks in one xUnit fact that Timer counts only after go is set, rolls milliseconds into seconds
 * and minutes, and zeroes on stop.
 */
using Xunit;

namespace XNAStuding.Tests
{
    public class TimerTests
    {
        [Fact]
        public void Increase_CountsOnlyWhileGo_RollsIntoSecondsAndMinutes_StopResets()
        {
            var t = new Timer();
            t.increase();
            Assert.Equal(0, t.msec);

            t.go = true;
            Assert.Equal("0: 0: 2", t.increase());
            for (int i = 1; i < 500; i++)
                t.increase();
            // 500 calls at 2 msec each reach 1000, which should roll to sec 1, msec 0.
            Assert.Equal(new[] { 0, 1, 0 }, new[] { t.min, t.sec, t.msec });
            for (int i = 0; i < 59 * 500; i++)
                t.increase();
            Assert.Equal("1: 0: 0", t.drawTimer());

            // stop should zero the reading but leave go true.
            Assert.Equal("0: 0: 0", t.stop());
            Assert.True(t.go);
        }
    }
}
