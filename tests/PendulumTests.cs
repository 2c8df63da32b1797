/*
 * Runs the Physical Pendulum experiment end to end. It places the stand and the pendulum, and uses
 * the Start button's grey as the sign that Start is enabled. It then waits for the swings to be
 * counted and checks that Change resets the pendulum, plots one point and zeroes the stopwatch.
 */
using System.Drawing;
using System.Threading;
using Xunit;

namespace XNAStuding.Tests
{
    public class PendulumTests
    {
        /// <summary>
        /// The colour expected at (440, 465) once the Start button is shown.
        /// </summary>
        private static readonly Color button = Color.FromArgb(200, 200, 200);

        [Fact]
        public void StandPendulumSwingChange_PlotsRSquaredAgainstRT()
        {
            using (var lab = new Lab())
            {
                // (100, 240) falls in the second choice rectangle, y 220 to 260, which is Physical
                // Pendulum.
                lab.Click(100, 240);
                lab.WaitFor(() => Game1.Experiment_No == 2 && Globals.Steps.Count == 4);
                lab.Drag(670, 380, 300, 200);
                lab.WaitFor(() => Globals.step == 1);
                Thread.Sleep(300);
                Assert.Equal(1, Globals.step);
                // With only the stand placed, the Start button must not yet be drawn.
                Assert.NotEqual(button, lab.Pixel(440, 465));

                lab.Drag(770, 400, 330, 250);
                lab.WaitFor(() => Globals.step == 2);
                var physical = (drawRot)lab.Field("physical");
                Assert.Equal(265, physical.posD.X);
                lab.WaitFor(() => lab.Pixel(440, 465) == button);

                lab.Click(440, 465);
                // Allows up to 300 seconds, because the run lasts until counter reaches 20.
                lab.WaitFor(() => Globals.step == 3, 300);
                Assert.Equal(20, (int)lab.Field("counter"));
                // The total milliseconds divided by 10 in integer arithmetic; it must be positive
                // for the plotted point to be meaningful.
                int t = (Globals.t.msec + Globals.t.sec * 1000) / 10;
                Assert.True(t > 0);

                lab.Click(540, 465);
                lab.WaitFor(() => Globals.step == 2);
                Assert.Equal(44, physical.v.Y);
                Assert.Equal(0, physical.rot);
                // The point is (r², r·t) with r = 257, matching the graph's axis names.
                Assert.Equal(new PointF(257 * 257, 257 * t), Assert.Single(lab.Graph.points));
                Assert.Equal(0, Globals.t.msec + Globals.t.sec);
            }
        }
    }
}
