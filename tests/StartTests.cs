/*
 * Checks the start scene through the screen. The window must be borderless at 800 by 600 and must
 * show the start picture, and About Us must cover the scene until the next click. That next click
 * must only close About Us, and a later click on a choice loads its experiment and step list.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace XNAStuding.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The colours expected at (700, 500), right of the choices, for the start picture and for
        /// the About picture.
        /// </summary>
        private static readonly Color startScene = Color.FromArgb(180, 210, 180), about = Color.FromArgb(240, 220, 180);

        [Fact]
        public void Start_OpensBorderlessWindowOnStartScene()
        {
            using (var lab = new Lab())
            {
                Assert.Equal(FormBorderStyle.None, lab.Form.FormBorderStyle);
                // 800 by 600 differs from the graphics manager's 800 by 480 default, so the game
                // must set this size itself.
                Assert.Equal(new Size(800, 600), lab.Form.ClientSize);
                Assert.Equal(startScene, lab.Pixel(700, 500));
                Assert.Equal(0, Game1.Experiment_No);
            }
        }

        [Fact]
        public void StartScene_AboutUsUntilNextClick_ThenChoiceLoadsExperiment()
        {
            using (var lab = new Lab())
            {
                // (100, 380) falls in the fourth choice rectangle, y 360 to 400, which is About
                // Us.
                lab.Click(100, 380);
                lab.WaitFor(() => lab.Pixel(700, 500) == about);
                // This click lands on Free Falling, but StartScene only clears the About picture
                // and returns, so no experiment is chosen.
                lab.Click(100, 170);
                lab.WaitFor(() => lab.Pixel(700, 500) == startScene);
                Assert.Equal(0, Game1.Experiment_No);

                lab.Click(100, 310);
                lab.WaitFor(() => Game1.Experiment_No == 3);
                Assert.True(Game1.started);
                Assert.Equal(new[] { "Drag Incline", "Press Start", "Press Change to Change the angle,Reset Timer and save result" },
                    Globals.Steps);
                Assert.Equal(0, Globals.step);
            }
        }
    }
}
