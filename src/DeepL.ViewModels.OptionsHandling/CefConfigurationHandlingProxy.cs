using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.OptionsHandling;

// The browser's stored settings for the browser views, passed on to the settings file.
internal sealed class CefConfigurationHandlingProxy : ICefConfigurationHandlingProxy, ITransient
{
    public required CefConfigurationHandling CefConfigurationHandling { get; init; }

    public string? LastStartedCefVersion
    {
        get => CefConfigurationHandling.LastStartedCefVersion;
        set => CefConfigurationHandling.LastStartedCefVersion = value;
    }
}
