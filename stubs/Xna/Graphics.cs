// A plain stand-in for the XNA Framework 4.0: drawing onto the back buffer with GDI+.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteEffects { None }

    public struct Viewport
    {
        public int X, Y, Width, Height;
    }

    public class GraphicsDevice
    {
        internal Bitmap buffer;

        public Viewport Viewport
        {
            get { return new Viewport { Width = buffer.Width, Height = buffer.Height }; }
        }

        public void Clear(Color color)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(buffer))
                g.Clear(ToDrawing(color));
        }

        internal static System.Drawing.Color ToDrawing(Color c)
        {
            return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
        }
    }

    public class Texture2D
    {
        internal readonly Bitmap bitmap;

        internal Texture2D(Bitmap bitmap) { this.bitmap = bitmap; }
    }

    public class SpriteFont
    {
        internal readonly Font font;

        internal SpriteFont(Font font) { this.font = font; }
    }

    public class SpriteBatch : System.IDisposable
    {
        private readonly GraphicsDevice device;
        private System.Drawing.Graphics g;

        public SpriteBatch(GraphicsDevice device) { this.device = device; }

        public void Begin() { g = System.Drawing.Graphics.FromImage(device.buffer); }

        public void End() { g.Dispose(); }

        // Holds no device buffers here: each Begin's Graphics is released at End.
        public void Dispose() { }

        /// <summary>
        /// The color is ignored here and in the other Draw overloads, whereas XNA tints the sprite
        /// with it.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            g.DrawImageUnscaled(texture.bitmap, (int)position.X, (int)position.Y);
        }

        public void Draw(Texture2D texture, Rectangle destination, Color color)
        {
            g.DrawImage(texture.bitmap, destination.X, destination.Y, destination.Width, destination.Height);
        }

        public void Draw(Texture2D texture, Rectangle destination, Rectangle source, Color color)
        {
            Draw(texture, destination, source, color, 0, new Vector2(), SpriteEffects.None, 0);
        }

        // The origin, in source pixels, lands on the destination's top-left; the sprite turns about it.
        public void Draw(Texture2D texture, Rectangle destination, Rectangle source, Color color,
            float rotation, Vector2 origin, SpriteEffects effects, float layerDepth)
        {
            // effects and layerDepth are ignored, whereas XNA uses them to flip and sort sprites.
            Matrix saved = g.Transform;
            g.TranslateTransform(destination.X, destination.Y);
            g.RotateTransform(MathHelper.ToDegrees(rotation));
            g.ScaleTransform((float)destination.Width / source.Width, (float)destination.Height / source.Height);
            g.DrawImage(texture.bitmap, new RectangleF(-origin.X, -origin.Y, source.Width, source.Height),
                new RectangleF(source.X, source.Y, source.Width, source.Height), GraphicsUnit.Pixel);
            g.Transform = saved;
        }

        public void DrawString(SpriteFont font, string text, Vector2 position, Color color)
        {
            using (Brush brush = new SolidBrush(GraphicsDevice.ToDrawing(color)))
                g.DrawString(text, font.font, brush, position.X, position.Y);
        }
    }
}
