/*
 * View contract for showing preferences, optionally opened at a requested page.
 */
namespace DeepL.ViewModels.Preferences.Display;

public interface IDisplayPreferencesView
{
  void Show(ShowPreferencePage? showPreferencePage);
}
