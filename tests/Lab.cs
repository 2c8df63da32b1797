/*
 * Hosts one Game1 per test on a separate thread running the Windows Forms message loop, and hands
 * its window and fields to the tests. Click and Drag move the real pointer with xdotool, WaitFor
 * polls a condition while watching for game exceptions, Pixel samples the screen, and Dispose
 * closes the forms and waits for the game thread. Globals and Game1's static fields outlive each
 * Lab, so the constructor resets the ones the tests depend on.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace XNAStuding.Tests
{
    /// <summary>
    /// Runs the real Game1 as Program.Main does, on a thread of its own, and drives it with the
    /// X server's mouse (xdotool), as a user would.
    /// </summary>
    internal sealed class Lab : IDisposable
    {
        public Game1 game;
        private Form form;
        private Exception failure;
        private readonly Thread thread;

        public Lab()
        {
            // A new process starts with no experiment chosen.
            Game1.started = false;
            Game1.Experiment_No = 0;
            // Set once the game and its form exist, just before Run blocks the game thread.
            var ready = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                // Exceptions thrown in the game thread's message loop are stored here, so WaitFor
                // can rethrow them on the test thread.
                Application.ThreadException += (sender, e) => failure = e.Exception;
                using (Game1 created = new Game1())
                {
                    game = created;
                    // The form is recovered from the window handle, because the game exposes only
                    // the handle.
                    form = (Form)Control.FromHandle(created.Window.Handle);
                    ready.Set();
                    created.Run();
                }
            });
            thread.Start();
            ready.Wait();
            // Waits until the form is shown and a SpriteBatch has been set, then pauses so a few
            // frames are painted.
            WaitFor(() => form.Visible && Globals.spritePatch != null);
            Thread.Sleep(300);
        }

        public Form Form { get { return form; } }

        public Graph Graph { get { return (Graph)Field("Graph"); } }

        public object Field(string name)
        {
            // Reads a private instance field of the running Game1; a wrong name makes GetField
            // return null, so GetValue throws NullReferenceException.
            return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        /// <summary>
        /// Polls every 20 ms. A stored game failure is checked before the timeout, so a crash is
        /// reported as itself rather than as a timeout.
        /// </summary>
        public void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (failure != null)
                    throw new Exception("The game failed", failure);
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
                Thread.Sleep(20);
            }
        }

        private static void Xdotool(string args)
        {
            // Waits for xdotool to exit, then pauses 50 ms so at least one 16 ms game tick sees
            // the new pointer state.
            Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
            Thread.Sleep(50);
        }

        public void Click(int x, int y)
        {
            Xdotool("mousemove " + x + " " + y);
            Xdotool("mousedown 1");
            // Holding the button 150 ms spans several frames, so Update sees Pressed at least once
            // and detects the press edge.
            Thread.Sleep(150);
            Xdotool("mouseup 1");
            Thread.Sleep(150);
        }

        // Moves in small steps, so each frame still finds the pointer over what it drags.
        public void Drag(int x1, int y1, int x2, int y2)
        {
            Xdotool("mousemove " + x1 + " " + y1);
            Xdotool("mousedown 1");
            // Moves at most 8 pixels per step; e.g. a drag from (700, 130) to (200, 250) gives 500
            // / 8 + 1 = 63 steps, and the last step lands exactly on the target.
            int steps = Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1)) / 8 + 1;
            for (int i = 1; i <= steps; i++)
                Xdotool("mousemove " + (x1 + (x2 - x1) * i / steps) + " " + (y1 + (y2 - y1) * i / steps));
            Xdotool("mouseup 1");
            Thread.Sleep(300);
        }

        public Color Pixel(int x, int y)
        {
            // Reads the screen rather than the back buffer; the coordinates match the game's
            // because the borderless form sits at the screen origin.
            using (var shot = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        public void Dispose()
        {
            // Forms belong to the game thread, so they are closed through Invoke. The Graph only
            // hides itself, but closing the main form ends Application.Run.
            form.Invoke(new Action(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Close();
            }));
            // Waits until Run has returned and the using block has disposed the game.
            thread.Join();
        }
    }
}
