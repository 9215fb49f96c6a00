/*
 * Builds the identifying headers from IAppInfo each time CommonRequestHeaders is read, so every
 * read returns a new list with the current values. The OS name is the fixed value "windows".
 */
using DeepL.Models.App;
using DeepL.Utilities.DI;

namespace DeepL.Models.RequestHeader;

internal sealed class CommonRequestHeaderProvider : ICommonRequestHeaderProvider, ITransient
{
    private readonly IAppInfo appInfo;

    public CommonRequestHeaderProvider(IAppInfo appInfo)
    {
        this.appInfo = appInfo;
    }

    // Lower-case names: gRPC metadata keys must be lower case.
    public IReadOnlyList<KeyValuePair<string, string>> CommonRequestHeaders =>
    [
        new("x-app-os-name", "windows"),
        new("x-app-os-version", appInfo.OsVersion),
        new("x-app-version", appInfo.SemanticVersion),
        new("x-instance-id", appInfo.InstanceId.ToString()),
    ];
}
