// Stand-in for Utf8Json's JsonSerializer: the one call the program makes, handed on to System.Text.Json.
namespace Utf8Json
{
    public static class JsonSerializer
    {
        /// <summary>Reads an object from JSON text; property names match as written.</summary>
        public static T Deserialize<T>(string json) => System.Text.Json.JsonSerializer.Deserialize<T>(json);
    }
}
