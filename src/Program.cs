/*
 * Entry point: creates the game, runs its loop, then disposes it when Run returns.
 */
namespace XNAStuding
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
