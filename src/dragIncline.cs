/*
 * Lets the player drag the org sprite with the left mouse button and, when the button is released
 * with its corner inside a 500-pixel square starting at posD, snaps it into place with the posTex
 * region, locks it and enables the inclinehead sprite. The head is registered as a game component
 * in Initialize, but this component draws it, and only after the lock.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNAStuding
{
    internal class dragIncline : DrawableGameComponent
    {
        private Rectangle posD;
        private Rectangle posTex;

        private drawRot org;

        private drawRot inclinehead;
        private bool mouseOver;
        /// <summary>
        /// Starts true and is cleared by the snap; nothing here sets it back, so dragging ends once
        /// the sprite is placed.
        /// </summary>
        private bool movable;

        private Vector2 mouseposition = new Vector2();

        public dragIncline(Game game, drawRot org, Rectangle posD, Rectangle posTex,
            drawRot inclinehead) : base(game)
        {
            this.inclinehead = inclinehead;
            this.org = org;
            this.posD = posD;
            movable = true;
            this.posTex = posTex;
        }

        public override void Initialize()
        {
            base.Initialize();
            // Draw below shows the head, so the game's own pass must not draw it again.
            inclinehead.Visible = false;
            Globals.game.Components.Add(inclinehead);
        }

        public override void Update(GameTime gameTime)
        {
            MouseState state = Mouse.GetState();
            mouseposition.X = state.X;
            mouseposition.Y = state.Y;
            var mouserecposition = new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 1, 1);
            if (org.posD.Intersects(mouserecposition) && state.LeftButton == ButtonState.Pressed && movable)
            {
                mouseOver = true;
            }
            // The flag is cleared at once, so the sprite only follows while the button is held
            // over it each frame; the (64, 51) offset keeps the cursor at a fixed point inside the
            // sprite.
            if (mouseOver)
            {
                mouseOver = false;
                org.posD.X = (int) mouseposition.X - 64;
                org.posD.Y = (int) mouseposition.Y - 51;
            }
            // Only the top-left corner is tested: with posD.X = 100, any org.posD.X from 100 to
            // 600 passes.
            if (org.posD.X >= posD.X && org.posD.X <= posD.X + 500 && org.posD.Y >= posD.Y && org.posD.Y <= posD.Y + 500
                && state.LeftButton == ButtonState.Released)
            {
                org.posTex = posTex;
                org.posD.Width = posTex.Width;
                org.posD.Height = posTex.Height;
                org.posD.X = posD.X + 40;
                org.posD.Y = posD.Y + 300;
                // Only the first snap advances the shared step, from 0 to 1.
                if (Globals.step == 0)
                    Globals.step = 1;
                movable = false;
                inclinehead.Enabled = true;
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (!movable)
                inclinehead.Draw(gameTime);
            org.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
