/*
 * Plots the measured points of one experiment in a Windows Forms window. The constructor picks the
 * title and axis names from the experiment number, and point adds a point and asks for a repaint.
 * OnPaint draws the axes, writes the smallest and largest values at the ends of each axis, and
 * scales each point into the plot area as a dot. The class itself never removes a point, so the
 * dots pile up over repeated measurements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace XNAStuding
{
    /// <summary>
    /// The window that plots an experiment's points: its own axes, labelled with the range of the
    /// points, and a dot for each point. Closing it only hides it, so Show brings it back.
    /// </summary>
    internal class Graph : Form
    {
        /// <summary>
        /// Indexed by the experiment number minus one; each row holds the title, the x-axis name
        /// and the y-axis name.
        /// </summary>
        private static readonly string[][] axes =
        {
            new[] { "Free Falling", "time", "distance" },
            new[] { "Physical Pendulum", "r²", "r·t" },
            new[] { "Inclined Plane Motion", "sin θ", "992/t²" }
        };

        internal readonly List<PointF> points = new List<PointF>();
        private string xName, yName;

        public Graph(int experiment)
        {
            // An experiment number outside 1 to 3 throws IndexOutOfRangeException here.
            string[] names = axes[experiment - 1];
            xName = names[1];
            yName = names[2];
            Text = names[0] + ": " + xName + " against " + yName;
            ClientSize = new Size(500, 400);
            BackColor = Color.White;
            // Because the close is cancelled, the form and its points outlive the user closing the
            // window.
            FormClosing += (sender, e) => { e.Cancel = true; Hide(); };
        }

        public void point(double x, double y)
        {
            points.Add(new PointF((float)x, (float)y));
            // Invalidate only queues a repaint, so OnPaint later redraws every point, the new one
            // included.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            const int margin = 50;
            // At the default 500 by 400 client size this gives a 400 by 300 plot area inside a
            // 50-pixel margin.
            int width = ClientSize.Width - 2 * margin, height = ClientSize.Height - 2 * margin;
            Graphics g = e.Graphics;
            g.DrawLine(Pens.Black, margin, margin, margin, margin + height);
            g.DrawLine(Pens.Black, margin, margin + height, margin + width, margin + height);
            g.DrawString(yName, Font, Brushes.Black, 5, 5);
            g.DrawString(xName, Font, Brushes.Black, margin + width - 30, margin + height + 25);
            if (points.Count == 0)
                return;
            float minX = points[0].X, maxX = minX, minY = points[0].Y, maxY = minY;
            foreach (PointF p in points)
            {
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            }
            g.DrawString(minX.ToString("G4"), Font, Brushes.Black, margin, margin + height + 5);
            g.DrawString(maxX.ToString("G4"), Font, Brushes.Black, margin + width - 30, margin + height + 5);
            g.DrawString(minY.ToString("G4"), Font, Brushes.Black, 5, margin + height - 10);
            g.DrawString(maxY.ToString("G4"), Font, Brushes.Black, 5, margin);
            foreach (PointF p in points)
            {
                // Maps the x range linearly onto the plot width, e.g. minX 0, maxX 10, p.X 5 gives
                // 50 + 0.5 × 400 = 250; when every x is equal, the dot goes to the middle instead
                // of dividing by zero. The y line does the same but subtracts from the bottom,
                // since screen y grows downward.
                float x = margin + (maxX > minX ? (p.X - minX) / (maxX - minX) * width : width / 2);
                float y = margin + height - (maxY > minY ? (p.Y - minY) / (maxY - minY) * height : height / 2);
                g.FillEllipse(Brushes.Blue, x - 3, y - 3, 6, 6);
            }
        }
    }
}
