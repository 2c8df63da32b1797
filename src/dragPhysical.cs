using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNAStuding
{
    /// <summary>
    /// Drag-and-drop component for the pendulum's stand and the pendulum: moves org with the mouse
    /// until it is released over posD, then puts its corner on posD's, shows it from posTex at
    /// posTex's size and locks it in place.
    /// </summary>
    internal class dragPhysical : DrawableGameComponent
    {
        private Rectangle posD;
        private Rectangle posTex;

        private drawRot org;
        private bool mouseOver;
        private bool movable;

        private Vector2 mouseposition = new Vector2();

        public dragPhysical(Game game, drawRot org, Rectangle posD, Rectangle posTex) : base(game)
        {
            this.org = org;
            this.posD = posD;
            movable = true;
            this.posTex = posTex;
        }

        public override void Update(GameTime gameTime)
        {
            MouseState state = Mouse.GetState();
            mouseposition.X = state.X;
            mouseposition.Y = state.Y;
            var mouserecposition = new Rectangle(state.X, state.Y, 1, 1);
            if (org.posD.Intersects(mouserecposition) && state.LeftButton == ButtonState.Pressed && movable)
            {
                mouseOver = true;
            }
            if (mouseOver)
            {
                mouseOver = false;
                org.posD.X = (int) mouseposition.X - 64;
                org.posD.Y = (int) mouseposition.Y - 51;
            }
            // Game1 sets the step from where the pieces stand, so the corner goes exactly on posD's.
            if (movable && org.posD.Intersects(posD) && state.LeftButton == ButtonState.Released)
            {
                org.posTex = posTex;
                org.posD = new Rectangle(posD.X, posD.Y, posTex.Width, posTex.Height);
                movable = false;
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            org.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
