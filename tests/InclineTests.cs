/*
 * Runs the incline experiment end to end. It swaps in a two-colour background so that pixel
 * colours can show which piece is drawn over which, then presses Start and Change. Finally it
 * checks the new angle, the block's return and the single plotted point computed from the angle
 * and the stopwatch.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using Xunit;

namespace XNAStuding.Tests
{
    public class InclineTests
    {
        [Fact]
        public void InclineSlideChange_PlotsSineAgainst992OverTSquared()
        {
            using (var lab = new Lab())
            {
                // (100, 310) falls in the third choice rectangle, y 290 to 330, which is Inclined
                // Plane Motion.
                lab.Click(100, 310);
                lab.WaitFor(() => Game1.Experiment_No == 3 && Globals.Steps.Count == 3);
                lab.Drag(700, 260, 300, 300);
                lab.WaitFor(() => Globals.step == 1);
                var head = (drawRot)lab.Field("inclineHead");
                // On a sheet with the incline red and the block blue, the incline is drawn over the block.
                var sheet = new Bitmap(1100, 730);
                using (Graphics g = Graphics.FromImage(sheet))
                {
                    g.FillRectangle(Brushes.Red, 8, 639, 484, 88);
                    g.FillRectangle(Brushes.Blue, 533, 671, 496, 55);
                }
                // Texture2D's constructor that takes a bitmap is internal, so reflection is needed
                // to wrap the sheet.
                Globals.Background = (Microsoft.Xna.Framework.Graphics.Texture2D)Activator.CreateInstance(
                    typeof(Microsoft.Xna.Framework.Graphics.Texture2D), BindingFlags.NonPublic | BindingFlags.Instance,
                    null, new object[] { sheet }, null);
                // Leaves time for several frames to redraw with the new background before pixels
                // are read.
                Thread.Sleep(300);
                Assert.Equal(Color.Blue.ToArgb(), lab.Pixel(500, 328).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), lab.Pixel(300, 380).ToArgb());

                lab.Click(440, 465);
                lab.WaitFor(() => Globals.step == 2);
                Assert.True(head.posTex.X > 940);
                // The elapsed time in milliseconds, read while the stopwatch still holds the
                // slide's duration.
                double t = Globals.t.msec + Globals.t.sec * 1000;

                lab.Click(540, 465);
                lab.WaitFor(() => Globals.step == 1);
                // After Change the angle field must be -0.15, checked to five decimals, and the
                // block's source X must be back at 533.
                Assert.Equal(-0.15f, (float)lab.Field("angle"), 5);
                Assert.Equal(533, head.posTex.X);
                PointF point = Assert.Single(lab.Graph.points);
                Assert.Equal((float)Math.Sin(0.15), point.X, 4);
                // The y value is 992 over the square of the time in milliseconds, as named by the
                // graph's axis.
                Assert.Equal((float)(992 / (t * t)), point.Y, 6);
            }
        }
    }
}
