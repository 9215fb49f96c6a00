/*
 * Exposes the app's list of resource dictionaries, which UiThemeApplier edits, and a typed lookup
 * of a resource by name.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace DeepL.Views.Ui.Themes;

/// <summary>The application's resources (implemented by <c>App</c>).</summary>
public interface IAppResourcesProvider
{
    Collection<ResourceDictionary> ResourceDictionaries { get; }

    T? FindResourceByName<T>(string resourceName);
}
