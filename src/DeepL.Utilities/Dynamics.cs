using System.Collections.Generic;

namespace DeepL.Utilities;

// Reads the objects a web page passes to the app: the browser hands JavaScript objects over as ExpandoObjects.
public static class Dynamics
{
    public static bool IsPropertyExist(dynamic value, string name) =>
        value is IDictionary<string, object> dictionary
            ? dictionary.ContainsKey(name)
            : value is not null && ((object)value).GetType().GetProperty(name) is not null;
}
