using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNAStuding
{
    /// <summary>
    /// Drag-and-drop component: moves the ball with the mouse until it is released over posD,
    /// then puts it exactly on posD, shows it from posTex and locks it in place.
    /// </summary>
    internal class dragBall : DrawableGameComponent
    {
        private Rectangle posD;
        private Rectangle posTex;

        private draw ball;
        private bool mouseOver;
        private bool movable;

        private Vector2 mouseposition = new Vector2();

        public dragBall(Game game, draw ball, Rectangle posD, Rectangle posTex) : base(game)
        {
            this.ball = ball;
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
            if (ball.posD.Intersects(mouserecposition) && state.LeftButton == ButtonState.Pressed && movable)
            {
                mouseOver = true;
            }
            if (mouseOver)
            {
                mouseOver = false;
                ball.posD.X = (int) mouseposition.X - 64;
                ball.posD.Y = (int) mouseposition.Y - 51;
            }
            // dragStand compares ball.posD with the whole target, so the ball takes all of posD.
            if (movable && ball.posD.Intersects(posD) && state.LeftButton == ButtonState.Released)
            {
                ball.posTex = posTex;
                ball.posD = posD;
                movable = false;
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            ball.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
