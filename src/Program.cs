/// <summary>
/// Entry point: creates a Game and runs it until Run returns.
/// </summary>
public static class Program 
{
    static void Main()
    {
        Game game = new Game();
        game.Run();
    }
}
