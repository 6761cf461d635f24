// The start: `dotnet run --project host` runs the first part's loader, `-- game` the game's own.
// Commands are read from standard input, one a line.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Game game = new Game(Console.Out);
        game.Start(args.Length > 0 && args[0] == "game");
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!game.Command(line)) break;
        return 0;
    }
}
