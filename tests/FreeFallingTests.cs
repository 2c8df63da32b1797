/*
 * Drives the Free Falling experiment through the real game with the mouse. Choose opens the
 * experiment, and the tests then drag the pieces, press Start and Change, and read the step, the
 * stopwatch, the plotted points and private fields to check each stage.
 */
using System.Drawing;
using Xunit;

namespace XNAStuding.Tests
{
    public class FreeFallingTests
    {
        private static Lab Choose()
        {
            var lab = new Lab();
            // (100, 170) lies in StartScene's first choice rectangle, x 60 to 440 and y 150 to
            // 190, which is Free Falling.
            lab.Click(100, 170);
            lab.WaitFor(() => Game1.Experiment_No == 1 && Globals.Steps.Count == 4);
            return lab;
        }

        [Fact]
        public void StandBallStartChange_PlotsTimeAgainstDistance()
        {
            using (var lab = Choose())
            {
                // Drags the stand onto its target; the next drag places the ball, and each drop
                // advances Globals.step by one.
                lab.Drag(700, 130, 200, 250);
                lab.WaitFor(() => Globals.step == 1);
                lab.Drag(700, 500, 250, 260);
                lab.WaitFor(() => Globals.step == 2);
                Assert.Equal("Press Start", Globals.Steps[Globals.step]);

                lab.Click(440, 465);
                lab.WaitFor(() => Globals.step == 3);
                int fall = Globals.t.msec;
                // The fall is timed by the game's stopwatch and must take 400 to 500 ms.
                Assert.InRange(fall, 400, 500);
                var ball = ((draw)lab.Field("ball")).posD;
                Assert.Equal(500, ball.Y + ball.Height);

                lab.Click(540, 465);
                lab.WaitFor(() => Globals.step == 2);
                // Change must plot exactly one point, the fall time against 100, then zero the
                // stopwatch and move the stand head.
                Assert.Equal(new PointF(fall, 100), Assert.Single(lab.Graph.points));
                Assert.Equal(0, Globals.t.msec);
                Assert.Equal(5, Game1.delta);
                Assert.Equal(191, ((draw)lab.Field("standHead")).posD.Y);
            }
        }

        [Fact]
        public void StandReleasedOutside_StaysMovable_AndStartWaitsForBall()
        {
            using (var lab = Choose())
            {
                // Dropping the stand away from its target must leave the step at 0, and the stand
                // must remain draggable afterwards.
                lab.Drag(700, 130, 680, 110);
                Assert.Equal(0, Globals.step);

                lab.Drag(680, 110, 200, 250);
                lab.WaitFor(() => Globals.step == 1);
                // With only the stand placed, Start must neither advance the step nor run the
                // stopwatch.
                lab.Click(440, 465);
                Assert.Equal(1, Globals.step);
                Assert.Equal(0, Globals.t.msec);
            }
        }
    }
}
