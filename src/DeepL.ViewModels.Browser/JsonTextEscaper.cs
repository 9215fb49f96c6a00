/*
 * Escapes text for a double-quoted script string by JSON-encoding it and removing the surrounding
 * quotes. For example, a"b becomes a\"b.
 */
using Newtonsoft.Json;


namespace DeepL.ViewModels.Browser
{
    internal static class JsonTextEscaper
    {
        public static string Escape(string? text)
        {
            const char delimiter = '"';
            var json = JsonConvert.ToString(text, delimiter);

            // Output without a quote at both ends is returned unchanged.
            return json is not { Length: >= 2 } || json[0] != delimiter || json[^1] != delimiter
                ? json
                : json[1..^1];
        }
    }
}
