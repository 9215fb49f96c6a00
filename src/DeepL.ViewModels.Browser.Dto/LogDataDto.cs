/*
 * Carries a log message and category between dynamic objects and typed code, using the same
 * lowercase names as the JSON attributes.
 */
using System.Dynamic;
using DeepL.Utilities;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Browser.Dto;

public sealed class LogDataDto(string message, string category)
{
    [JsonProperty("message")]
    public string Message { get; } = message;
    
    [JsonProperty("category")]
    public string Category { get; } = category;
    
    public static LogDataDto FromDynamic(dynamic dyn)
    {
        // A missing property becomes an empty string rather than null, so both properties are set
        // even for an empty input object.
        var message = Dynamics.IsPropertyExist(dyn, "message") ? dyn.message : string.Empty;
        var category = Dynamics.IsPropertyExist(dyn, "category") ? dyn.category : string.Empty;
        return new LogDataDto(message, category);
    }

    public ExpandoObject ToDynamic()
    {
        dynamic dyn = new ExpandoObject();
        dyn.message = Message;
        dyn.category = Category;
        return dyn;
    }
}
