namespace XNAStuding
{
    static class Program
    {
        static void Main(string[] args)
        {
            // Run blocks until the window closes; disposal follows, even after exceptions.
            using (Game1 d = new Game1())
            {
                d.Run();
            }
        }
    }
}
