// A plain stand-in for the XNA Framework 4.0: the value types that the lab calls.
using System;

namespace Microsoft.Xna.Framework
{
    public struct Rectangle
    {
        public int X, Y, Width, Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x; Y = y; Width = width; Height = height;
        }

        public bool Intersects(Rectangle r)
        {
            return r.X < X + Width && X < r.X + r.Width && r.Y < Y + Height && Y < r.Y + r.Height;
        }

        public static bool operator ==(Rectangle a, Rectangle b)
        {
            return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        }

        public static bool operator !=(Rectangle a, Rectangle b) { return !(a == b); }
        public override bool Equals(object o) { return o is Rectangle && (Rectangle)o == this; }
        public override int GetHashCode() { return X ^ (Y << 8) ^ (Width << 16) ^ (Height << 24); }
    }

    public struct Vector2
    {
        public float X, Y;

        public Vector2(float x, float y) { X = x; Y = y; }
    }

    public struct Color
    {
        public byte R, G, B, A;

        /// <summary>
        /// The byte casts wrap values outside 0 to 255, where XNA clamps them.
        /// </summary>
        public Color(int r, int g, int b) { R = (byte)r; G = (byte)g; B = (byte)b; A = 255; }

        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Black { get { return new Color(0, 0, 0); } }
    }

    public static class MathHelper
    {
        public static float ToRadians(float degrees) { return (float)(degrees * Math.PI / 180); }
        public static float ToDegrees(float radians) { return (float)(radians * 180 / Math.PI); }
    }
}

// Game1 imports this namespace and uses nothing in it; a type is needed for the namespace to exist.
namespace Microsoft.Xna.Framework.Audio
{
    internal class Unused
    {
    }
}
