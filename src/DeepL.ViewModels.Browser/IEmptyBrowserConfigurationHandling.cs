using DeepL.Models.OptionsHandling;

namespace DeepL.ViewModels.Browser;

// The settings of a web view that keeps none (the bridge of pages without an app of their own).
public interface IEmptyBrowserConfigurationHandling : IBrowserConfigurationHandling
{
}
