using Newtonsoft.Json.Linq;

namespace DeepL.Models.NativeMessaging;

// A message of the browser extension as the native messaging host forwards it: one JSON object,
// {"type": "handshake" | "translate" | ..., "browser": "chrome", "browserVersion": "126.0", ...}.
public sealed record NativeMessage(int ConnectionId, JObject Content)
{
    public string Type => Content.Value<string>("type") ?? string.Empty;
    public string Browser => Content.Value<string>("browser") ?? string.Empty;
    public string BrowserVersion => Content.Value<string>("browserVersion") ?? string.Empty;
}
