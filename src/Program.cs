/*
 * Runs Game1 with a Phone component added, so mouse touches and Escape reach it.
 */
namespace Tank_Shooter
{
    public static class Program
    {
        static void Main()
        {
            using (var game = new Game1())
            {
                game.Components.Add(new Phone(game));
                game.Run();
            }
        }
    }
}
