/*
 * Shows a list of apps, excluding those given, and returns one app or null.
 */
using DeepL.Utilities;

namespace DeepL.ViewModels.Preferences.Display;

public interface IDisplayAppListView
{
  ProcessInfo? Show(IEnumerable<ProcessInfo> appsToIgnore);
}
