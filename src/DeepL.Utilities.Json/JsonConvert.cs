using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DeepL.Utilities.Json;

/// <summary>Newtonsoft.Json with the app's settings. Callers pass (true) for the app's own messages (IPC between
/// instances, web-page bridge logging) and (false, false) for external formats (REST DTOs with explicit names, files).</summary>
public sealed class JsonConvert
{
    private readonly JsonSerializerSettings settings;

    /// <param name="camelCasePropertyNames">Write and read property names in camelCase.</param>
    /// <param name="ignoreNullValues">Leave out properties whose value is null.</param>
    public JsonConvert(bool camelCasePropertyNames, bool ignoreNullValues = false)
    {
        settings = new JsonSerializerSettings
        {
            ContractResolver = camelCasePropertyNames ? new CamelCasePropertyNamesContractResolver() : new DefaultContractResolver(),
            NullValueHandling = ignoreNullValues ? NullValueHandling.Ignore : NullValueHandling.Include
        };
    }

    public string Serialize(object? value, Formatting formatting = Formatting.None)
        => Newtonsoft.Json.JsonConvert.SerializeObject(value, formatting, settings);

    public T? Deserialize<T>(string json)
        => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, settings);

    /// <summary>Top-level JSON object as name → value; nested arrays and objects stay JArray/JObject.</summary>
    public IDictionary<string, object?> DeserializeToDictionary(string json)
        => Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object?>>(json, settings) ?? new Dictionary<string, object?>();
}
