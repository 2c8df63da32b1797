using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNAStuding
{
    /// <summary>
    /// State shared by the game and its components: the game itself, the drawing objects, the
    /// steps of the current experiment with the index of the current one, and the stopwatch.
    /// </summary>
    internal static class Globals
    {
        public static Game1 game;
        public static GraphicsDeviceManager graphicsDeviceManager;
        public static SpriteBatch spritePatch;
        public static Texture2D Background;
        public static SpriteFont font;
        public static SpriteFont EXPfont;
        public static List<string> Steps = new List<string>();
        public static int step;
        public static Timer t = new Timer();
    }
}
