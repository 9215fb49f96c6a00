/*
 * Browser view model contract that adds a display title.
 */
using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.Oidc.Browser;

public interface IOidcBrowserViewModel : IBrowserViewModel
{
    string Title { get; }
}
