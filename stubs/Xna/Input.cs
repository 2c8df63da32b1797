// A plain stand-in for the XNA Framework 4.0: the mouse, read from Windows Forms.
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released, Pressed }

    public struct MouseState
    {
        public int X, Y;
        public ButtonState LeftButton;
    }

    public static class Mouse
    {
        // The pointer relative to the game window.
        public static MouseState GetState()
        {
            System.Drawing.Point p = Game.form.PointToClient(Control.MousePosition);
            return new MouseState
            {
                X = p.X,
                Y = p.Y,
                LeftButton = (Control.MouseButtons & MouseButtons.Left) != 0 ? ButtonState.Pressed : ButtonState.Released
            };
        }
    }
}
