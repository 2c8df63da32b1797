using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNAStuding
{
    /// <summary>
    /// The start scene: while no experiment is started it lists the experiments and About Us.
    /// A click on an experiment loads it; About Us shows the About picture until the next click.
    /// The choices lie left of the buttons and the apparatus, so the click that picks one does
    /// not also press or grab something in the experiment it loads.
    /// </summary>
    internal class StartScene : DrawableGameComponent
    {
        private string[] choices = { "Free Falling", "Physical Pendulum", "Inclined Plane Motion", "About Us" };
        private bool wasPressed = true;
        private bool about;

        public StartScene(Game game) : base(game)
        {
        }

        private Rectangle choicePos(int i)
        {
            return new Rectangle(60, 150 + 70 * i, 380, 40);
        }

        public override void Update(GameTime gameTime)
        {
            MouseState state = Mouse.GetState();
            bool click = state.LeftButton == ButtonState.Pressed && !wasPressed;
            wasPressed = state.LeftButton == ButtonState.Pressed;
            if (Game1.started || !click)
                return;
            if (about)
            {
                about = false;
                return;
            }
            var mouse = new Rectangle(state.X, state.Y, 1, 1);
            for (int i = 0; i < choices.Length; i++)
            {
                if (!mouse.Intersects(choicePos(i)))
                    continue;
                if (i == 3)
                {
                    about = true;
                    return;
                }
                Game1.Experiment_No = i + 1;
                Game1.started = true;
                Game1.delta = 0;
                Game1.ClearComponants();
                Game1.load();
                return;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (Game1.started)
                return;
            var viewport = Globals.game.GraphicsDevice.Viewport;
            var screen = new Rectangle(0, 0, viewport.Width, viewport.Height);
            Globals.spritePatch.Begin();
            Globals.spritePatch.Draw(Game1.startscene, screen, Color.White);
            for (int i = 0; i < choices.Length; i++)
                Globals.spritePatch.DrawString(Globals.EXPfont, choices[i], new Vector2(choicePos(i).X, choicePos(i).Y), Color.Black);
            if (about)
                Globals.spritePatch.Draw(Game1.AboutUs, screen, Color.White);
            Globals.spritePatch.End();
        }
    }
}
