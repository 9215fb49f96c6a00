/*
 * A read-only view of three developer option values for the browser views.
 */
namespace DeepL.ViewModels.OptionsHandling;

public interface IReadDeveloperOptionsProxy
{
    string TestBrowserAuthentication { get; }

    string XDeepLOptions { get; }

    bool SimulateCefError { get; }
}
