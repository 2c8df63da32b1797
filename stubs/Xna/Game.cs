// A plain stand-in for the XNA Framework 4.0: the game, its window and its components,
// on a Windows Forms form that runs about 60 frames a second.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        internal static Form form;
        internal GraphicsDeviceManager graphicsManager;
        private readonly GameTime gameTime = new GameTime();

        public Game()
        {
            form = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
            Window = new GameWindow { Handle = form.Handle };
            Content = new ContentManager();
            Components = new GameComponentCollection();
        }

        public ContentManager Content { get; private set; }
        public GameComponentCollection Components { get; private set; }
        public GameWindow Window { get; private set; }
        public bool IsMouseVisible { get; set; }
        public GraphicsDevice GraphicsDevice { get { return graphicsManager.GraphicsDevice; } }

        public void Run()
        {
            Initialize();
            // 1000 / 60 is 16 ms by integer division. Each tick runs one Update and one Draw,
            // unlike XNA's fixed time step, which runs extra Updates to catch up when frames fall
            // behind.
            Timer timer = new Timer { Interval = 1000 / 60 };
            timer.Tick += delegate
            {
                Update(gameTime);
                Draw(gameTime);
                using (System.Drawing.Graphics g = form.CreateGraphics())
                    g.DrawImageUnscaled(GraphicsDevice.buffer, 0, 0);
            };
            timer.Start();
            Application.Run(form);
            timer.Stop();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Unlike XNA, which initializes the registered components here, this stub initializes each
        /// component as it is added to Components.
        /// </summary>
        protected virtual void Initialize() { LoadContent(); }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }

        // Each loop runs over a copy, because a component may empty Components mid-frame.
        protected virtual void Update(GameTime gameTime)
        {
            foreach (GameComponent c in Components.items.ToArray())
                if (c.Enabled)
                    c.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (GameComponent c in Components.items.ToArray())
                if (c is DrawableGameComponent && ((DrawableGameComponent)c).Visible)
                    ((DrawableGameComponent)c).Draw(gameTime);
        }
    }

    public class GameWindow
    {
        public IntPtr Handle { get; internal set; }
    }

    /// <summary>
    /// Empty in this stub, unlike XNA's GameTime, which carries elapsed and total time.
    /// </summary>
    public class GameTime
    {
    }

    public class GameComponent
    {
        public GameComponent(Game game) { Enabled = true; }

        public bool Enabled { get; set; }
        public virtual void Initialize() { }
        public virtual void Update(GameTime gameTime) { }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game) : base(game) { Visible = true; }

        public bool Visible { get; set; }
        public virtual void Draw(GameTime gameTime) { }
    }

    public class GameComponentCollection
    {
        internal readonly List<GameComponent> items = new List<GameComponent>();

        public int Count { get { return items.Count; } }

        public void Add(GameComponent component)
        {
            items.Add(component);
            component.Initialize();
        }

        public void RemoveAt(int index) { items.RemoveAt(index); }
    }

    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.graphicsManager = this;
            GraphicsDevice = new GraphicsDevice();
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 480;
            ApplyChanges();
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public GraphicsDevice GraphicsDevice { get; private set; }

        public void ApplyChanges()
        {
            Game.form.ClientSize = new System.Drawing.Size(PreferredBackBufferWidth, PreferredBackBufferHeight);
            GraphicsDevice.buffer = new System.Drawing.Bitmap(PreferredBackBufferWidth, PreferredBackBufferHeight);
        }
    }
}
