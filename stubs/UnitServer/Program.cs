// Stand-in for the unit's HTTP interface (event files and names), for tries and tests; the unit itself is a device and is not rebuilt.
namespace UnitServer;

/// <summary>Runs the stand-in: --port N (default 8080), optional --names FILE (JSON with Gammas, Gamuts, Lut3Ds).</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int port = 8080;
        string namesFile = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out int p)) { port = p; i++; }
            else if (args[i] == "--names" && i + 1 < args.Length) { namesFile = args[++i]; }
            else { Console.Error.WriteLine("usage: UnitServer [--port N] [--names FILE]"); return 2; }
        }
        WebApplication app = StandIn.Start(port, namesFile);
        Console.WriteLine("listening on " + string.Join(", ", app.Urls));
        app.WaitForShutdown();
        return 0;
    }
}
