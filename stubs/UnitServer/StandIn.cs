// Stand-in for the unit's HTTP interface (event files and names), for tries and tests; the unit itself is a device and is not rebuilt.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;

namespace UnitServer;

/// <summary>The stand-in server. Everything it answers comes from what it was sent or given at start.</summary>
public static class StandIn
{
    /// <summary>Number of event names reported by get_event_name.cgi (events 1..100).</summary>
    public const int EventCount = 100;

    private const string EventNamePrefix = "Event,COM,EventName,";

    /// <summary>Builds and starts the server on 127.0.0.1:<paramref name="port"/> (0 picks a free port; read it from app.Urls).
    /// <paramref name="namesFile"/> is an optional JSON file with Gammas, Gamuts and Lut3Ds lists of strings.</summary>
    public static WebApplication Start(int port, string namesFile = null)
    {
        WebApplication app = Build(port, namesFile);
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    /// <summary>Builds the server without starting it.</summary>
    public static WebApplication Build(int port, string namesFile = null)
    {
        UserNames user = LoadUserNames(namesFile);
        ConcurrentDictionary<int, byte[]> files = new();

        WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ApplicationName = typeof(StandIn).Assembly.GetName().Name });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        WebApplication app = builder.Build();
        // Added before start, so any urls from configuration or the environment are ignored.
        app.Urls.Clear();
        app.Urls.Add($"http://127.0.0.1:{port}");

        app.MapPost("/event.cgi", async (HttpRequest request) =>
        {
            if (!request.HasFormContentType) { return Results.BadRequest(); }
            IFormCollection form = await request.ReadFormAsync();
            IFormFile file = form.Files.GetFile("ifile");
            if (!int.TryParse(form["inum"].ToString().Trim(), out int num) || file == null) { return Results.BadRequest(); }
            using MemoryStream buffer = new();
            await file.CopyToAsync(buffer);
            files[num] = buffer.ToArray();
            return Results.Ok();
        });

        app.MapGet("/event.cgi", (HttpRequest request) =>
        {
            if (!int.TryParse(request.Query["enum"].ToString(), out int num)) { return Results.BadRequest(); }
            // The unit always holds events 1..EventCount: one never saved reads as an empty file.
            if (!files.TryGetValue(num, out byte[] data) && num >= 1 && num <= EventCount) { data = Array.Empty<byte>(); }
            return data != null ? Results.Bytes(data, "text/plain; charset=utf-8") : Results.NotFound();
        });

        app.MapGet("/get_event_name.cgi", () =>
        {
            List<string> names = Enumerable.Range(1, EventCount)
                .Select(n => (files.TryGetValue(n, out byte[] data) ? FindEventName(data) : null) ?? $"Event{n}")
                .ToList();
            // Serialized with default options so the property names stay exactly as written.
            string json = JsonSerializer.Serialize(new UserNames { Names = names, Gammas = user.Gammas, Gamuts = user.Gamuts, Lut3Ds = user.Lut3Ds });
            return Results.Text(json, "application/json; charset=utf-8");
        });

        return app;
    }

    /// <summary>The value of the first "Event,COM,EventName," line, or null when there is none.</summary>
    private static string FindEventName(byte[] data)
    {
        string line = Encoding.UTF8.GetString(data).Replace("\r\n", "\n").Split('\n')
            .FirstOrDefault(l => l.StartsWith(EventNamePrefix, StringComparison.Ordinal));
        return line?.Substring(EventNamePrefix.Length);
    }

    private static UserNames LoadUserNames(string namesFile)
    {
        UserNames names = string.IsNullOrEmpty(namesFile) ? null : JsonSerializer.Deserialize<UserNames>(File.ReadAllText(namesFile));
        return new UserNames
        {
            Gammas = names?.Gammas ?? new List<string>(),
            Gamuts = names?.Gamuts ?? new List<string>(),
            Lut3Ds = names?.Lut3Ds ?? new List<string>(),
        };
    }

    /// <summary>The JSON shape of get_event_name.cgi and of the names file (property names case-sensitive).</summary>
    private sealed class UserNames
    {
        public List<string> Names { get; set; }
        public List<string> Gammas { get; set; }
        public List<string> Gamuts { get; set; }
        public List<string> Lut3Ds { get; set; }
    }
}
