using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.OptionsHandling;

// The developer options the browser views read, passed on from the developer options file.
internal sealed class ReadDeveloperOptionsProxy(IReadDeveloperOptions developerOptions) : IReadDeveloperOptionsProxy, IContainerInstance
{
    public string TestBrowserAuthentication => developerOptions.TestBrowserAuthentication;
    public string XDeepLOptions => developerOptions.XDeepLOptions;
    public bool SimulateCefError => developerOptions.SimulateCefError;
}
