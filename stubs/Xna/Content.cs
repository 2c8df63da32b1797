// A plain stand-in for the XNA Framework 4.0: loads textures from PNG files and sprite fonts
// from XNA's font description XML, out of the program's own folder.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        public string RootDirectory { get; set; }

        public T Load<T>(string assetName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RootDirectory, assetName);
            if (typeof(T) == typeof(Texture2D))
                return (T)(object)new Texture2D(new Bitmap(path + ".png"));
            XDocument description = XDocument.Load(path + ".spritefont");
            Func<string, string> value = name => description.Descendants(name).First().Value;
            return (T)(object)new SpriteFont(new Font(value("FontName"), float.Parse(value("Size")),
                (FontStyle)Enum.Parse(typeof(FontStyle), value("Style")), GraphicsUnit.Pixel));
        }
    }
}
