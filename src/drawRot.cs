/*
 * Draws the posTex region of Globals.Background into posD, rotated by rot radians about the pivot
 * v, which is given in the region's own pixels. Its fields are public so the experiments can turn
 * the sprite and move its pivot each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNAStuding
{
    public class drawRot : DrawableGameComponent
    {

        public Rectangle posTex;
        public Rectangle posD;
        public float rot;
        /// <summary>
        /// XNA places this pivot at posD's top-left corner, so changing v moves the sprite as well
        /// as the point it turns about.
        /// </summary>
        public Vector2 v;


        public drawRot(Game game, Rectangle posTex, Rectangle posD,float rot,Vector2 origin)
            : base(game)
        {   v = origin;
            this.posTex = posTex;
            this.posD = posD;
            this.rot = rot;


        }

        public override void Initialize()
        {
            base.Initialize();
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
        public override void Draw(GameTime gameTime)
        {
            Globals.spritePatch.Begin();

            Globals.spritePatch.Draw(Globals.Background, posD, posTex,Color.White,rot,v,SpriteEffects.None,0);

            Globals.spritePatch.End();
            base.Draw(gameTime);
        }

    }


}
