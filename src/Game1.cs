/*
 * Runs one of three physics lab simulations, chosen by the static Experiment_No, in an 800×600
 * borderless window. LoadContent fills Globals.Steps and builds that experiment's sprites and drag
 * components. Each frame, Update reads the mouse and moves Globals.step through those steps. While
 * running is set it also runs the experiment's motion, and on Change it adds a point to Graph and
 * resets Globals.t. Draw prints the step text, stopwatch and buttons, then lets the components
 * draw themselves. The static load and ClearComponants rebuild or tear down this state through
 * Globals.game, and all sprites are regions of the shared Globals.Background sheet.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace XNAStuding
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Game
    {

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Vector2 mouseposition;
        Texture2D start;
        Texture2D reset;
        /// <summary>
        /// Static, so it keeps its value across ClearComponants and load, and UnloadContent does
        /// not reset it. Experiment 1 shows 100 - delta as the drop distance. Experiment 3 uses it
        /// only to decide when to show the graph.
        /// </summary>
        public static int delta = 0;
        /// <summary>
        /// Chooses which branch LoadContent, Update and Draw run. With 0, no steps are filled and
        /// every experiment branch is skipped.
        /// </summary>
        public static int Experiment_No = 0;
        public static bool started ;
        public static Texture2D startscene;
        public static Texture2D AboutUs;
        /// <summary>
        /// The Start and Change buttons are drawn in these rectangles, and Update tests the mouse
        /// against the same ones.
        /// </summary>
        Rectangle setpos = new Rectangle(400, 450, 80, 30);
        Rectangle resetpos = new Rectangle(500, 450, 80, 30);
        bool running = false;
        /// <summary>
        /// Set by a click on Change and cleared in the same frame once the result is recorded.
        /// </summary>
        bool changePressed = false;
        String time = "";
        private String stepString;
        private Graph Graph;
        draw Mstand;
        dragBall dragBall;

        draw standHead;
        dragStand dragStands;

        draw ball;
        int counter = 0;

        private float angleInc = 0f;

        /// <summary>
        /// Pivot of the pendulum inside its source region. Experiment 2 sets it before building
        /// physical, which keeps its own copy in v because Vector2 is a struct.
        /// </summary>
        public static Vector2 origin;

        public Vector2 screenpos;
        dragPhysical dragstand;
        dragPhysical dragphysical;

        drawRot stand;

        drawRot physical;

        bool reach = false;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            Globals.graphicsDeviceManager = graphics;
            Globals.game = this;

            // The game window is reached through its handle as a Windows Forms Form so its border
            // can be removed.
            System.Windows.Forms.Form Gform = (System.Windows.Forms.Form)System.Windows.Forms.Control.FromHandle(Window.Handle);
            Gform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

        }
        #region "Logic"

        /// <summary>
        /// The number of entries bounds Globals.step, because Update and Draw index Steps with it:
        /// experiments 1 and 2 use steps 0 to 3, and experiment 3 uses steps 0 to 2. Steps is only
        /// appended to, so UnloadContent must clear it before a reload.
        /// </summary>
        protected void DoSteps()
        {

            if (Experiment_No == 1)
            {
                Globals.Steps.Add("Drag Magntic Stand");
                Globals.Steps.Add("Drag Ball");
                Globals.Steps.Add("Press Start");
                Globals.Steps.Add("Press Change to Change height,Reset Timer and save result");
            }
            if (Experiment_No == 2)
            {
                Globals.Steps.Add("Drag Stand");
                Globals.Steps.Add("Drag Pandulam");
                Globals.Steps.Add("Press Start");
                Globals.Steps.Add("Press Change to Change height,Reset Timer and save result");
            }
          
            if (Experiment_No == 3)
            {
                Globals.Steps.Add("Drag Incline");
                Globals.Steps.Add("Press Start");
                Globals.Steps.Add("Press Change to Change the angle,Reset Timer and save result");
            }
          
        }
        /// <summary>
        /// Called each frame while running. The ball drops one pixel per frame until its bottom
        /// edge reaches 500, so a ball whose bottom starts at 277 falls for 223 frames. dragBall is
        /// disabled so the ball cannot be grabbed mid-fall.
        /// </summary>
        protected void Exp1Logic()
        {
            if (ball.posD.Y + ball.posD.Height < 500)
            {
                Globals.t.increase();
                ball.posD.Y+=1;

                dragBall.Enabled = false;
                running = true;
            }
            else 
            {
                // Clearing go stops increase from counting, but the reading stays until Change
                // records it and calls stop. Step 3 makes the Change button appear.
                Globals.step = 3;
                Globals.t.go= false;
                running = false;


            }
        }

        int count = 0;
        /// <summary>
        /// Stays true until the first running frame of experiment 2, and only then does Update stop
        /// deriving the step from positions.
        /// </summary>
        bool placing = true;
        /// <summary>
        /// Swings the pendulum between ±20 degrees. Each frame rot moves by v.Y/100 degrees toward
        /// the current side, and passing either bound flips reach, so with v.Y of 18 the swing
        /// moves 0.18 degrees per frame. After 20 flips (counter 0 to 19) the run ends at step 3.
        /// </summary>
        public void Exp2Logic()
        {  
            if (counter <= 19)
            {

                if (physical.rot > MathHelper.ToRadians(20) || physical.rot < MathHelper.ToRadians(-20))
                {
                    reach = !reach;
                    counter += 1;
                }

                if(reach)
                    physical.rot -= MathHelper.ToRadians(physical.v.Y/100);
                else 
                    physical.rot += MathHelper.ToRadians(physical.v.Y / 100);

                Globals.t.increase();
            }
            else
            {

                Globals.step = 3;
                Globals.t.go = false;
                running = false;
            }

        }

        /// <summary>
        /// Starting tilt of the incline head in radians. After each Change, Update copies the
        /// head's rot back into it so Draw and Graph read the current angle.
        /// </summary>
        private float angle=-.1f;
        /// <summary>
        /// Moves the block by sliding inclineHead's source rectangle across the background sheet.
        /// Each frame its X grows by 10·|rot|, truncated to an int, from 533 until it passes 940.
        /// The stopwatch only advances inside the logic methods, so it freezes once running is
        /// cleared even though go stays set here.
        /// </summary>
        public void Exp3Logic()
        {
            if (blockPostion <= 940)
            {
                Globals.t.increase();

                // The assignment inside the argument updates blockPostion before the rectangle is
                // built, so each frame draws the new position.
                inclineHead.posTex = new Rectangle(blockPostion += (int)(10*Math.Abs(inclineHead.rot)), 671, 496, 55);
            }
            else
            {
                running = false;
                Globals.step = 2;

            }
        }

        /// <summary>
        /// incline is the fixed base. inclineHead is the plane, drawn rotated about (0, 55), the
        /// bottom-left corner of its 55-pixel-high region.
        /// </summary>
        drawRot incline;
        drawRot inclineHead;
        int blockPostion ;
        dragIncline draginclines;
        #endregion
     

        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Rebuilds the scene for the current Experiment_No by calling LoadContent on the running
        /// game. Each call adds a new StartScene and experiment components, so earlier ones stay
        /// unless ClearComponants ran first.
        /// </summary>
        public static void load()
        {

            Globals.game.LoadContent();
        }
        StartScene startScene;
        /// <summary>
        /// Resets the back buffer to 800×600 and recreates the SpriteBatch, disposing any earlier
        /// one because load can call this again. The batch is published as Globals.spritePatch for
        /// the components to draw with. The StartScene is added before the chosen experiment's
        /// components.
        /// </summary>
        protected override void LoadContent()
        {
            graphics.PreferredBackBufferHeight = 600;
            graphics.PreferredBackBufferWidth = 800;
            graphics.ApplyChanges();
            IsMouseVisible = true;
            if (spriteBatch != null)
                spriteBatch.Dispose();
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Globals.spritePatch = spriteBatch;
            Globals.Background = Content.Load<Texture2D>("Back");
            Globals.font = Content.Load<SpriteFont>("Font");
            Globals.EXPfont = Content.Load<SpriteFont>("Exp");
            start = Content.Load<Texture2D>("start");
            reset = Content.Load<Texture2D>("buttonChange");
            startscene = Content.Load<Texture2D>("startSceen");
            AboutUs = Content.Load<Texture2D>("About");

            startScene = new StartScene(Globals.game);
            Components.Add(startScene);


            if (Experiment_No==1)
            {
                DoSteps();

                // Each draw takes its source region on the sheet first and its screen rectangle
                // second. Here both match, so the piece sits exactly over its own image in the
                // background until it is dragged.
                ball = new draw(this, new Rectangle(657, 454, 119, 90),
                   new Rectangle(657, 454, 119, 90));

                Mstand = new draw(this, new Rectangle(651, 86, 125, 113),
                  new Rectangle(651, 86, 125, 113));


                // The head's source lies at X 840, outside the 800-pixel region the screen shows.
                // It stays hidden, and dragStand draws it only after the stand is placed.
                standHead = new draw(this, new Rectangle(840, 0, 200, 48),
               new Rectangle(65, 170, 200, 48));

              standHead.Visible = false;
                // The first rectangle is the hang point under the head: (65+200-50, 170+48) gives
                // (215, 218). dragStands and Change use the same formula to hang the ball.
                dragBall = new dragBall(Globals.game, ball, new Rectangle(standHead.posD.X + standHead.posD.Width - 50, standHead.posD.Y + standHead.posD.Height,
                    33, 38), new Rectangle
                (1000, 50, 33, 38));

                // dragStands snaps Mstand into the area at (60, 110), swaps its region for the
                // tall stand at (840, 50), and then reveals standHead.
                dragStands = new dragStand(Globals.game, Mstand, new Rectangle(60, 110, 62, 390), new Rectangle(840, 50, 62, 390), standHead, ball);

                Components.Add(dragBall);
                Components.Add(dragStands);

                Graph = new Graph(1);
            }

            else if (Experiment_No == 2)
            {
                DoSteps();
                origin = new Vector2(33, 18);
                stand = new drawRot(this, new Rectangle(657, 329, 43, 104),
                    new Rectangle(657, 329, 43, 104),0,new Vector2(0,0));


                // The pendulum starts unrotated, since angleInc is 0, and turns about origin.
                physical = new drawRot(this, new Rectangle(725, 334, 44, 99),
                            new Rectangle(758, 352, 44, 99),angleInc, origin);
                // Update and Draw treat the stand as placed only at exactly (217, 100) and the
                // pendulum only at X 265, matching the first rectangles given here.
                dragstand = new dragPhysical(Globals.game, stand, new Rectangle(217, 100, 82, 396), new Rectangle(918, 97, 85, 403));
                dragphysical = new dragPhysical(Globals.game, physical, new Rectangle(265, 120, 62, 359), new Rectangle(1003, 100, 66, 301));
                Components.Add(dragstand);
                Components.Add(dragphysical);

                Graph = new Graph(2);
            }
            else if (Experiment_No == 3)
            {
                // Block start in sheet coordinates, equal to inclineHead's source X. Exp3Logic
                // moves it from here, and Change returns it here.
                blockPostion = 533;
                DoSteps();
                              
                incline = new drawRot(this, new Rectangle(651, 214, 129, 103),
                    new Rectangle(651, 214, 129, 103), 0, new Vector2(0, 0));

                inclineHead = new drawRot(this, new Rectangle(533, 671, 496, 55),
                     new Rectangle(76, 418, 496, 55), angle, new Vector2(0, 55));
                draginclines = new dragIncline(Globals.game, incline, new Rectangle(30, 30, 400, 400), new Rectangle(8, 639, 484, 88), inclineHead);
                Components.Add(draginclines);

                Graph = new Graph(3);
            }


          


        }

        /// <summary>
        /// Tears down the current scene through the running game's UnloadContent.
        /// </summary>
        public static void ClearComponants()
        {
            Globals.game.UnloadContent();

        }
        /// <summary>
        /// Empties Components and resets the step list, stopwatch and step.
        /// </summary>
        protected override void UnloadContent()
        {

            // Decrementing i after each RemoveAt brings the index back to 0, so the loop keeps
            // removing the first component until none remain.
            for (int i = 0; i < Components.Count; i++)
            {
                Components.RemoveAt(i);
                i--;
            }
            Globals.Steps.Clear();
            Globals.t.stop();
            Globals.t.go = false;
            Globals.step = 0;

        }

        protected override void Update(GameTime gameTime)
        {
            // The hit rectangle is built before mouseposition is refreshed, so clicks are tested
            // against the previous frame's mouse position.
            Rectangle mouse = new Rectangle((int)mouseposition.X, (int)mouseposition.Y, 1, 1);
            MouseState mouseState = Mouse.GetState();
            mouseposition.X = mouseState.X;
            mouseposition.Y = mouseState.Y;

            // Returns the string last formatted by increase or stop, so it changes only while a
            // logic method runs.
            time = Globals.t.drawTimer();


            if (Experiment_No == 1)
            {
                // Globals.step must stay within Steps, 0 to 3 here, or this index throws.
                stepString = Globals.Steps[Globals.step];

                // Start counts only once both stand and ball are placed, that is at step 2 or 3.
                // Once set, running stays set until the ball lands.
                if (Globals.step > 1 && mouse.Intersects(setpos))
                {

                    if (mouseState.LeftButton == ButtonState.Pressed)
                    {

                        running = true;
                    }
                }

                if (running)
                {
                    Exp1Logic();
                    // go is set after the first Exp1Logic call, so that frame's increase does not
                    // count.
                    Globals.t.go = true;
                }

                if (Globals.step == 3)
                {
                    if (resetpos.Intersects(mouse) && mouseState.LeftButton == ButtonState.Pressed)
                    {
                        changePressed = true;
                    }

                    if (changePressed)
                    {
                        changePressed = false;

                        // Lowering the head 21 pixels shortens the next fall, and the head stops
                        // moving once its Y is 400 or more. The ball is then re-hung at the head's
                        // hang point, so a head at Y 191 puts the ball at Y 239.
                        if (standHead.posD.Y < 400)
                            standHead.posD.Y = standHead.posD.Y + 21;
                        ball.posD.Y += 21;
                        dragBall.Enabled= false;

                        ball.posD = new Rectangle(standHead.posD.X + standHead.posD.Width - 50, standHead.posD.Y + standHead.posD.Height,
                         33, 38);

                        // Reading in milliseconds: min·60000 + sec·1000 + msec, so 0:1:500 gives
                        // 1500.
                        int deltaT = Globals.t.msec + Globals.t.sec * 1000 + Globals.t.min * 60000;

                        // Plots time against the labelled distance 100 - delta. delta runs 0, 5,
                        // …, 30, so the graph appears on the seventh Change, after its seventh
                        // point.
                        Graph.point(deltaT, 100 - delta);

                        if (delta == 30)
                            Graph.Show();
                       
                        Globals.t.stop();


                        // Back to step 2 so Start shows again for the next drop.
                        Globals.step = 2;
                        delta += 5;
                    }
                }

            }
           
            if (Experiment_No == 2)
            {
                stepString = Globals.Steps[Globals.step];

                // The step is worked out again each frame from where the stand and pendulum are.
                // Step 0 means nothing is placed, 1 means only the stand is placed, and 2 means
                // both are placed. Once Start runs, placing is set to false and the step is no
                // longer worked out this way.
                if (placing)
                {

                    if (stand.posD.X == 217 && stand.posD.Y == 100)
                    {
                        Globals.step = 1;
                        if (physical.posD.X == 265 && stand.posD.X == 217 && stand.posD.Y == 100)
                        {
                            Globals.step = 2;
                        }

                    }
                    else Globals.step = 0;
                }

                if (Globals.step > 1 && mouse.Intersects(setpos))
                {

                    if (mouseState.LeftButton == ButtonState.Pressed)
                    {

                        running = true;
                    }
                }
                if (running)
                {
                    Globals.t.go = true;
                    Exp2Logic();
                    // Clearing placing freezes the derived step. Without it, the placement check
                    // would put step back to 2 every frame and Change could never appear.
                    placing = false;
                }

                if (resetpos.Intersects(mouse) && mouseState.LeftButton == ButtonState.Pressed && Globals.step == 3)
                {
                    changePressed = true;
                }

                if (changePressed)
                {    physical.rot = 0;
                    changePressed = false;
                    // Each Change lowers the pivot 26 pixels while v.Y is under 100. From 18 that
                    // gives 44, 70, 96 and 122, so four points are plotted, and the fifth Change
                    // shows the graph instead.
                    if(physical.v.Y < 100)
                    {

                        physical.v.Y += 26;
                        // The length is the texture height minus the pivot's Y. For example, with
                        // the placed pendulum's height of 301 and v.Y of 44, r is 257.
                        float r=physical.posTex.Height - physical.v.Y;
                        // Time in hundredths of a second: the millisecond total divided by 10,
                        // truncated.
                        int deltaT = (Globals.t.msec + Globals.t.sec * 1000 + Globals.t.min*60000)/10;
                        // Plots r² against r·T.
                        Graph.point((r * r), (r * deltaT));
                    }
                    else
                        Graph.Show();

                    Globals.t.stop();
                    counter = 0;

                    Globals.step = 2;
                }
                
              
            }

            if (Experiment_No == 3)
            {
                stepString = Globals.Steps[Globals.step];

                // Experiment 3 has only one placing step, so Start is live from step 1.
                if (Globals.step > 0 && mouse.Intersects(setpos))
                {

                    if (mouseState.LeftButton == ButtonState.Pressed)
                    {

                        running = true;
                    }
                }

                if (running)
                {
                    Exp3Logic();
                    Globals.t.go = true;
                }
                
                if (Globals.step == 2)
                {
                    if (resetpos.Intersects(mouse) && mouseState.LeftButton == ButtonState.Pressed)
                    {    count++;
                        changePressed = true;
                    }

                    if (changePressed)
                    {

                        changePressed = false;
                        // Each Change steepens the incline by 0.05 radians, about 2.9 degrees,
                        // starting from -0.1. The block is then returned to 533 for the next run.
                        inclineHead.rot +=-0.05f;
                        angle = inclineHead.rot;
                        inclineHead.posTex.X = 533;
                        blockPostion = 533;

                        // Milliseconds as a double, so the division below is done in floating
                        // point.
                        double deltaT = Globals.t.msec + Globals.t.sec * 1000 + Globals.t.min * 60000;

                        // The X value is the sine of the angle shown, taken in radians. The Y
                        // value is 992/t², so it divides by zero if the stopwatch reads 0.
                        Graph.point(Math.Sin(Math.Abs(angle)),992/(Math.Pow(deltaT,2)));
                        // delta starts at 0 and grows by 5 per Change, so the graph shows on the
                        // seventh.
                        if (delta >= 30)
                            Graph.Show();
                        Globals.t.stop();
                        Globals.step = 1;
                        delta += 5;
                    }
                }

            }
          

            base.Update(gameTime);
        }

        /// <summary>
        /// Game1's own text and buttons are drawn between Begin and End here. base.Draw runs after
        /// End because each component calls Begin on the same SpriteBatch, which cannot be begun
        /// twice.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            Color backColor = new Color(214, 226, 237);
            GraphicsDevice.Clear(backColor);

            spriteBatch.Begin();
            if (Experiment_No == 1)
            {
                // The full sheet is drawn at the viewport origin, and the component sprites then
                // cover parts of it.
                spriteBatch.Draw(Globals.Background, new Vector2(graphics.GraphicsDevice.Viewport.X,
                  graphics.GraphicsDevice.Viewport.Y), Color.White);


                spriteBatch.DrawString(Globals.EXPfont, "Free Falling", new Vector2(200, 30), Color.Black);

                // Step numbers are shown counting from 1.
                spriteBatch.DrawString(Globals.font, " Step " + (Globals.step + 1).ToString() + " "
             + Globals.Steps[Globals.step].ToString(), new Vector2(55, 550), Color.Black);

                spriteBatch.DrawString(Globals.font, "StopWatch", new Vector2(450, 100), Color.Black);

                if (Globals.step >= 2)
                {
                    spriteBatch.DrawString(Globals.font, "Distance", new Vector2(380, 280), Color.Black);
                    spriteBatch.DrawString(Globals.font, (100 - delta).ToString(), new Vector2(500, 280), Color.Black);
                }
                spriteBatch.DrawString(Globals.font, time, new Vector2(455, 120), Color.Black);
                if (Globals.step > 1)
                {
                    spriteBatch.Draw(start, setpos, Color.White);

                }
                if (Globals.step == 3)
                {
                    spriteBatch.Draw(reset, resetpos, Color.White);

                }

            }
            if (Experiment_No == 2)
            {

               // Only the top-left 800×600 of the sheet is drawn, scaled to the viewport.
               spriteBatch.Draw(Globals.Background,new Rectangle(0,0,graphics.GraphicsDevice.Viewport.Width,graphics.GraphicsDevice.Viewport.Height),new Rectangle(0,0,800,600), Color.White);

                spriteBatch.DrawString(Globals.EXPfont, "Physical Pendulum", new Vector2(150, 30), Color.Black);

               
                spriteBatch.DrawString(Globals.font, "StopWatch", new Vector2(450, 100), Color.Black);
                spriteBatch.DrawString(Globals.font, time, new Vector2(455, 120), Color.Black);

                spriteBatch.DrawString(Globals.font, " Step " + (Globals.step + 1).ToString() + " "
                   + Globals.Steps[Globals.step].ToString(), new Vector2(55, 550), Color.Black);

                // The same length r that Change plots: texture height minus the pivot's Y.
                spriteBatch.DrawString(Globals.font, "Length : " + (physical.posTex.Height - physical.v.Y).ToString(), new Vector2(430, 380), Color.Black);
            
                // Start is drawn only when both pieces sit at their placed positions, the same
                // test Update uses.
                if(Globals.step==2)
                    if(stand.posD.X==217 && stand.posD.Y==100 && physical.posD.X == 265)
                spriteBatch.Draw(start, setpos, Color.White);
                if (Globals.step == 3)
                    spriteBatch.Draw(reset, resetpos, Color.White);




            }
            if (Experiment_No == 3)
            {
                spriteBatch.Draw(Globals.Background, new Vector2(graphics.GraphicsDevice.Viewport.X,
                    graphics.GraphicsDevice.Viewport.Y), Color.White);

                spriteBatch.DrawString(Globals.EXPfont, "Inclined Plane Motion", new Vector2(150, 30), Color.Black);
                spriteBatch.DrawString(Globals.font, " Step " + (Globals.step + 1).ToString() + " "
                   + Globals.Steps[Globals.step].ToString(), new Vector2(55, 550), Color.Black);
                spriteBatch.DrawString(Globals.font, "StopWatch", new Vector2(450, 100), Color.Black);
                if (Globals.step >= 1)
                {
                    spriteBatch.DrawString(Globals.font, "Angel Is : ", new Vector2(100, 100), Color.Black);

                    // Shown in degrees, so -0.1 radians shows about 5.73.
                    spriteBatch.DrawString(Globals.font, Math.Abs( MathHelper.ToDegrees(angle)).ToString(), new Vector2(195, 100), Color.Black);
                }

                spriteBatch.DrawString(Globals.font, time, new Vector2(455, 120), Color.Black);

                if (Globals.step == 1)
                    spriteBatch.Draw(start, setpos, Color.White);

                if (Globals.step == 2)
                    spriteBatch.Draw(reset, resetpos, Color.White);


            }

            spriteBatch.End();

            base.Draw(gameTime);
        }



    }

    /// <summary>
    /// Draws the posTex region of Globals.Background into the posD screen rectangle, inside its own
    /// Begin and End on the shared SpriteBatch. Both fields are public, and dragStand and Game1
    /// move them directly. It needs Globals.spritePatch, which LoadContent sets.
    /// </summary>
    public class draw : DrawableGameComponent
    {

        public Rectangle posTex;
        public Rectangle posD;


        public draw(Game game, Rectangle posTex, Rectangle posD)
            : base(game)
        {
            this.posTex = posTex;
            this.posD = posD;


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

            Globals.spritePatch.Draw(Globals.Background, posD, posTex, Color.White);

            Globals.spritePatch.End();
            base.Draw(gameTime);
        }

    }
    /// <summary>
    /// Lets the player drag a draw piece and snap it into place. The piece follows the mouse while
    /// the left button is held over it. When the button is released with the piece's corner inside
    /// the drop zone, the piece takes the target rectangle and a new source region, stops being
    /// movable and shows the head piece ext. Snapping also advances Globals.step from 0 to 1, and
    /// to 2 once the ball hangs at the head.
    /// </summary>
    class dragStand : DrawableGameComponent
    {
        private bool mouseOver;
        private Vector2 mouseposition = new Vector2();
        private Rectangle posD;
        private bool movable;
        private Rectangle posTex;
        draw org;
         draw ext;
        draw ball;





        public dragStand(Game game, draw org, Rectangle posD, Rectangle posTex, draw ext, draw ball)
            : base(game)
        {
            this.ball = ball;
            this.ext = ext;
            this.org = org;
            this.posD = posD;
            movable = true;
            this.posTex = posTex;
        }

        public override void Initialize()
        {
            base.Initialize();
            
            // Draw below shows the head, so the game's own pass must not draw it again.
             ext.Visible = false;
            Globals.game.Components.Add(ext);
        }

        public override void Update(GameTime gameTime)
        {
            MouseState mouseState = Mouse.GetState();
            mouseposition.X = mouseState.X;
            mouseposition.Y = mouseState.Y;
             Rectangle mouse = new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 1, 1);
            // mouseOver is set only for frames when the button is held over the piece, so the
            // piece moves only while it is held.
            if (org.posD.Intersects(mouse) && mouseState.LeftButton == ButtonState.Pressed && movable)
            {
                mouseOver = true;
            }


            if (mouseOver)
            {
                mouseOver = false;
                // The offset puts the cursor at (64, 51) inside the piece, near the middle of the
                // 125×113 stand, so the cursor stays over it while dragging.
                org.posD.X = (int)mouseposition.X - 64;
                org.posD.Y = (int)mouseposition.Y - 51;
            }

            // The drop zone spans 500 pixels right of and below posD. For the stand that is X 60
            // to 560 and Y 110 to 610, so its start at X 651 lies outside it. Once snapped, this
            // test passes on every later frame, so the block below keeps running.
            if (org.posD.X >= posD.X && org.posD.X <= posD.X + 500 && org.posD.Y >= posD.Y && org.posD.Y <= posD.Y + 500 && mouseState.LeftButton == ButtonState.Released)
            {
                org.posTex = posTex;
                org.posD.Width = posTex.Width;
                org.posD.Height = posTex.Height;
                org.posD.X = posD.X;
                org.posD.Y = posD.Y;
                // This check runs before step 0 becomes 1, so step reaches 2 only on a later
                // frame. That needs step at 1, the ball exactly at the head's hang point and the
                // timer stopped.
                if (ball.posD == new Rectangle(ext.posD.X + ext.posD.Width - 50, ext.posD.Y + ext.posD.Height,
                     33, 38) && !(Globals.t.go))
                {
                    ball.posD = new Rectangle(ext.posD.X + ext.posD.Width - 50, ext.posD.Y + ext.posD.Height,
                    33, 38);
                    if (Globals.step == 1)
                        Globals.step = 2;
                }
                if (Globals.step == 0)
                    Globals.step = 1;
                movable = false;
                ext.Enabled = true;
            }

            base.Update(gameTime);
        }



        public override void Draw(GameTime gameTime)
        {
            org.Draw(gameTime);

            if (movable==false)
                ext.Draw(gameTime);

            base.Draw(gameTime);
        }







    }

}
